/// <summary>
/// Per-event-type hub that passes each registration and post on to two dispatchers. One is keyed by
/// event value and holds delegates; the other holds listener objects that receive every event. Ins
/// lazily creates one instance per closed type T, because a static field in a generic class is
/// separate for each T. PostEvent hands the same arguments to both dispatchers, so for immediate
/// events the delegates run before the objects. Update must be called to deliver queued events.
/// </summary>
public class EventCenter<T>
{

#region 单例
    private EventCenterWithFunc<T> m_Func = new EventCenterWithFunc<T>();
    private EventCenterWithCase<T> m_Case = new EventCenterWithCase<T>();

    //
    // 构造函数
    //
    public EventCenter() { }


    /// /////////每个模块有自己一个Instance///////////////////
    private static EventCenter<T> m_Ins = null;

    public static EventCenter<T> Ins()
    {
        if (m_Ins == null)
        {
            m_Ins = new EventCenter<T>();
        }
        return m_Ins;
    }

#endregion

    public void AddFunc(T _Event, EventCenterWithFunc<T>.EventFunc _Func)
    {
        m_Func.RegEvent(_Event, _Func);
    }

    public void DelFunc(T _Event, EventCenterWithFunc<T>.EventFunc _Func = null)
    {
        m_Func.DelEvent(_Event, _Func);
    }

    public void AddObj(IEventObject<T> _Obj)
    {
        m_Case.RegObject(_Obj);
    }

    public void DelObj(IEventObject<T> _Obj)
    {
        m_Case.DelObject(_Obj);
    }

    public void PostEvent(T _Event, object _EventData = null, object _CallBack = null, EventHandleType _HdlType = EventHandleType.InUpdate)
    {
        m_Func.PostEvent(_Event, _EventData, _CallBack, _HdlType);
        m_Case.PostEvent(_Event, _EventData, _CallBack, _HdlType);
    }

    public void Update()
    {
        m_Func.Update();
        m_Case.Update();
    }
}
