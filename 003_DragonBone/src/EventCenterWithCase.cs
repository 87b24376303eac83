/*
 * Dispatches events to a list of registered listener objects, and each listener gets every event
 * regardless of its value. PostEvent either queues the event for the next Update or delivers it at
 * once, and Update drains the queue in posting order. Delivery walks the list so that listeners
 * may unregister themselves, or add others, during their own callback.
 */
using System.Collections.Generic;
using System;

public class EventCenterWithCase<T>
{
    protected List<IEventObject<T>> m_EventObjList = new List<IEventObject<T>>();
    protected List<EventTempInfo> m_EventTempInfoList = new List<EventTempInfo>();

    /// <summary>
    /// 事件临时保存信息(当需要参数传入时，1：用T来做参数，
    /// 2：可以自定义一个类，里面放T和object）
    /// </summary>
    public struct EventTempInfo
    {
        public T _Event;
        public object _EventData;
    }

    //
    // 构造函数
    //
    public EventCenterWithCase()
    { }

    //
    // Register Event Object
    //
    public void RegObject(IEventObject<T> _Obj)
    {
        // Duplicate registrations are ignored; the lambda compares references, so the same object
        // is listed at most once.
        int _Index = m_EventObjList.FindIndex((IEventObject<T> _ListObj) =>
        {
            return _ListObj == _Obj;
        });
        if (_Index == -1)
        {
            m_EventObjList.Add(_Obj);
        }
    }

    /// <summary>
    /// 取消监听事件
    /// </summary>
    /// <param name="_Obj">对象 </param>
    public void DelObject(IEventObject<T> _Obj)
    {
        int _Index = m_EventObjList.FindIndex((IEventObject<T> _ListObj) =>
        {
            return _ListObj == _Obj;
        });
        if (_Index > -1)
        {
            m_EventObjList.Remove(_Obj);
        }
    }
    //
    // SaveEvent:
    //
    protected void SaveEvent(T _Event, object _EventData)
    {
        EventTempInfo _EventInfo = new EventTempInfo();
        _EventInfo._Event = _Event;
        _EventInfo._EventData = _EventData;
        m_EventTempInfoList.Add(_EventInfo);
    }
    
    //
    // HandleEvent:
    //
    protected void HandleEvent(T _Event, object _EventData)
    {
        // The index advances only when the listener just called is still at that slot. If its
        // callback removed it, the next listener has shifted into i and runs without being
        // skipped. Null entries are dropped on the way, and listeners appended during the walk are
        // reached in the same pass.
        for (int i = 0; i < m_EventObjList.Count; )
        {
            if (m_EventObjList[i] == null)
            {
                m_EventObjList.RemoveAt(i);
            }
            else
            {
                IEventObject<T> _Cur = m_EventObjList[i];
                _Cur.HandleEvent(_Event, _EventData);
                if (i < m_EventObjList.Count && m_EventObjList[i] == _Cur)
                {
                    i++;
                }
            }
        }
    }

    //
    // PostEvent:
    //
    public void PostEvent(T _Event, object _EventData = null, object _CallBack = null, EventHandleType _HdlType = EventHandleType.InUpdate)
    {
        EventTempInfo _EventInfo = new EventTempInfo();
        _EventInfo._Event = _Event;
        _EventInfo._EventData = _EventData;
        // Any _HdlType other than these two cases matches nothing, and the event is dropped.
        switch (_HdlType)
        {
            case EventHandleType.InUpdate:
                SaveEvent(_Event, _EventData);
                break;
            case EventHandleType.Immediately:
                HandleEvent(_Event, _EventData);
                break;
        }

    }

    public void Update()
    {
        // Events that a handler posts with InUpdate during this loop are appended and handled
        // before Update returns. Each entry is removed only after its handler returns.
        while (m_EventTempInfoList.Count > 0)
        {
            EventCenterWithCase<T>.EventTempInfo _TempInfo = m_EventTempInfoList[0];
            HandleEvent(_TempInfo._Event, _TempInfo._EventData);
            m_EventTempInfoList.RemoveAt(0);
        }
    }

}
