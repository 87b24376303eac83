/// <summary>
/// Generic payload for the object-typed event delegates, with up to three named slots plus an
/// optional array. Each constructor fills only its own slots and leaves the rest null. The static
/// accessors cast an untyped event argument back to EventData and read one slot; any other type
/// throws InvalidCastException.
/// </summary>
public class EventData
{
    public object m_FirstObject;
    public object m_SecondObject;
    public object m_ThirdObject;
    public object[] m_ObjectArrary;

    public EventData(object _t)
    {
        m_FirstObject = _t;
    }

    public EventData(object _t, object _u)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
    }

    public EventData(object _t, object _u, object _v)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
        m_ThirdObject = _v;
    }

    public EventData(object[] _ObjectArrary)
    {
        m_ObjectArrary = _ObjectArrary;
    }

    public EventData(object _t, object _u, object _v, object[] _ObjectArrary)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
        m_ThirdObject = _v;
        m_ObjectArrary = _ObjectArrary;
    }

    public static object First(object _Obj)
    {
        return ((EventData)_Obj).m_FirstObject;
    }

    public static object Second(object _Obj)
    {
        return ((EventData)_Obj).m_SecondObject;
    }

    public static object Third(object _Obj)
    {
        return ((EventData)_Obj).m_ThirdObject;

    }

    public static object[] Array(object _Obj)
    {
        return ((EventData)_Obj).m_ObjectArrary;
    }

}
