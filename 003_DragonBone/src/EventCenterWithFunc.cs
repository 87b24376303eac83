/*
 * Dispatches events to delegates keyed by event value, so only the handlers registered for that
 * exact value run. Handlers for one key are merged into a single multicast delegate. PostEvent
 * queues the event or invokes it at once, and Update drains the queue in order.
 */
using System.Collections.Generic;
using System;

public class EventCenterWithFunc<T>
{
    public delegate void EventFunc(object _EventData);
    protected Dictionary<T, EventFunc> m_MsgEventDic = new Dictionary<T, EventFunc>();
    protected List<EventTempInfo> m_EventTempInfoList = new List<EventTempInfo>();

    public struct EventTempInfo
    {
        public T _Event;
        public object _EventData;
    }


    //
    // 构造函数
    //
    public EventCenterWithFunc()
    { }

    //
    // AddEvent:
    //
    public void RegEvent(T _Event, EventFunc _Func)
    {

        if (m_MsgEventDic.ContainsKey(_Event))
        {
            // Combining appends to the invocation list, so registering the same method twice makes
            // it run twice per event.
            m_MsgEventDic[_Event] = (EventFunc)Delegate.Combine(m_MsgEventDic[_Event], _Func);
        }
        else
        {
            m_MsgEventDic.Add(_Event, _Func);
        }
    }

    /// <summary>
    /// 取消监听事件
    /// </summary>
    /// <param name="_Event">事件 </param>
    /// <param name="_Func">函数 </param>
    public void DelEvent(T _Event, EventFunc _Func = null)
    {
        if (!m_MsgEventDic.ContainsKey(_Event))
        {
            return;
        }

        if (_Func != null)
        {
            // Delegate.Remove takes out one occurrence, the last one in the list. Once nothing is
            // left, the result is null and the key is dropped, so HandleEvent sees no entry.
            m_MsgEventDic[_Event] = (EventFunc)Delegate.Remove(m_MsgEventDic[_Event], _Func);
            if (m_MsgEventDic[_Event] == null)
            {
                m_MsgEventDic.Remove(_Event);
            }
        }
        else
        {
            // Passing no delegate removes every handler for this event at once.
            m_MsgEventDic.Remove(_Event);
        }
    }

    #region temp save and delay process 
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
        // Events with no registered handler are silently ignored.
        if (!m_MsgEventDic.ContainsKey(_Event))
        {
            return;
        }
        // The multicast delegate calls handlers in registration order; if one throws, the rest do
        // not run.
        m_MsgEventDic[_Event](_EventData);
    }

    //
    // PostEvent:
    //
    public void PostEvent(T _Event, object _EventData = null, object _CallBack = null, EventHandleType _HdlType = EventHandleType.InUpdate)
    {
        EventTempInfo _EventInfo = new EventTempInfo();
        _EventInfo._Event = _Event;
        _EventInfo._EventData = _EventData;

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
        // Handlers that post InUpdate events append to this list, so those events run in the same
        // Update call.
        while (m_EventTempInfoList.Count > 0)
        {
            EventCenterWithFunc<T>.EventTempInfo _TempInfo = m_EventTempInfoList[0];
            HandleEvent(_TempInfo._Event, _TempInfo._EventData);
            m_EventTempInfoList.RemoveAt(0);
        }
        
    }
    #endregion
}
