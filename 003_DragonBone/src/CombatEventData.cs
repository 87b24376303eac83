/*
 * Carries event payloads as untyped positional objects. Each constructor fills the first one to
 * four slots, the array, or both, and leaves the rest null. Receivers must know which shape was
 * sent and cast each slot themselves, as CombatSystem does when it reads Actor_Create's int uid
 * and instance.
 */
using UnityEngine;

public class CombatEventData
{
  
    public object m_FirstObject;
    public object m_SecondObject;
    public object m_ThirdObject;
    public object m_ForthObject;
    public object[] m_ObjectArrary;

    public CombatEventData(object[] _ObjectArrary)
    {
        m_ObjectArrary = _ObjectArrary;
    }

    public CombatEventData(object _t)
    {
        m_FirstObject = _t;
    }

    public CombatEventData(object _t, object _u)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
    }

    public CombatEventData(object _t, object _u, object _v)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
        m_ThirdObject = _v;
    }

    public CombatEventData(object _t, object _u, object _v, object _w)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
        m_ThirdObject = _v;
        m_ForthObject = _w;
    }

    public CombatEventData(object _t, object _u, object _v, object[] _ObjectArrary)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
        m_ThirdObject = _v;
        m_ObjectArrary = _ObjectArrary;
    }

}
