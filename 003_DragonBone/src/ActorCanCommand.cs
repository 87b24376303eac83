/*
 * A command queue for an actor. Each incoming event is checked against the current one and then
 * run at once, queued or ignored. m_CmdList holds CombatEventData entries of event, data and
 * finish callback, and index 0 is the running command whenever its event equals m_CurEvent.
 * EndCurCmd exits the running action, pops and notifies that entry, then runs the next entry or
 * falls back to idle. Subclasses register per-event check and carry-on handlers in InitEvent,
 * which DealCmd calls on first use.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActorCanCommand : ActorCanDressed {
    public delegate Actor_Cmd_Carray_On_Type m_EventCheckFunc(object _Data);
    public delegate void m_EventCarryOnFunc(object _Data);

    protected CombatEvent m_CurEvent;
    protected ActionBase m_CurAction;
    /// <summary>
    /// Events with no check handler use DefaultCheck, the ActorUtility rule for the current event
    /// against the incoming one.
    /// </summary>
    protected Dictionary<CombatEvent, m_EventCheckFunc> m_EventCheckFuncArray;
    protected Dictionary<CombatEvent, m_EventCarryOnFunc> m_EventCarryOnFuncArray;

    protected List<CombatEventData> m_CmdList = new List<CombatEventData>();

    public ActorCanCommand() : base() { }

    public virtual void EndCurCmd() {
        if (m_CurAction != null) {
            m_CurAction.Exit();
        }
        // first command is current.
        if (m_CmdList.Count > 0 && (int)m_CmdList[0].m_FirstObject == (int)m_CurEvent) {
            delEventFinished _Finish = (delEventFinished)m_CmdList[0].m_ThirdObject;
            m_CmdList.RemoveAt(0);
            if (_Finish != null) { 
                _Finish();
            }
        }
        if (m_CmdList.Count <= 0) {
            DefaultCmd();
        } else {
            // The next command runs without its check being repeated.
            CarryOnCmd((CombatEvent)(int)m_CmdList[0].m_FirstObject, m_CmdList[0].m_SecondObject);
        }
    }

    protected virtual void InitEvent() {
        m_EventCheckFuncArray = new Dictionary<CombatEvent, m_EventCheckFunc>();
        m_EventCarryOnFuncArray = new Dictionary<CombatEvent, m_EventCarryOnFunc>();
    }

    public override void Update() {
        if (m_CurAction != null) {
            m_CurAction.Update();
        }
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null) {
        CombatEvent _Event = eventName;
        switch (_Event) { 
            case CombatEvent.Actor_Action_Idle:
                // nothing to do.
                break;
            default:
                DealCmd(eventName, data, onfinish);
                break;
        }
        return false;
    }

    protected void DealCmd(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        // Handlers are built on first use; both dictionaries are created together in InitEvent.
        if (null == m_EventCheckFuncArray) {
            InitEvent();
        }
        Actor_Cmd_Carray_On_Type _Type = Actor_Cmd_Carray_On_Type.Stop_Current;
        if (m_EventCheckFuncArray.ContainsKey(_Event)) {
            _Type = m_EventCheckFuncArray[_Event](_Data);
        } else {
            _Type = DefaultCheck(_Event);
        }

        switch (_Type) {
            case Actor_Cmd_Carray_On_Type.Ignor:
                // nothing to do.
                break;
            case Actor_Cmd_Carray_On_Type.Stop_Current:
                OnStopCurrent(_Event, _Data, _OnFinish);
                break;
            case Actor_Cmd_Carray_On_Type.Clean_Current:
                Clean_Current(_Event, _Data, _OnFinish);
                break;
            case Actor_Cmd_Carray_On_Type.Stop_Current_Clean_All:
                OnStopCurrentAndCleanAll(_Event, _Data, _OnFinish);
                break;
            case Actor_Cmd_Carray_On_Type.Push_Front:
                OnPushFront(_Event, _Data, _OnFinish);
                break;
            case Actor_Cmd_Carray_On_Type.Push_Front_Clear_All:
                OnPushFrontAndCleanAll(_Event, _Data, _OnFinish);
                break;
            case Actor_Cmd_Carray_On_Type.Push_Back:
                // Push_Back appends to the end without interrupting the running command.
                SaveCmd(_Event, _Data, _OnFinish, 2);
                break;
            default:
                break;
        }
    }

    protected void Clean_Current(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        // Inserts the new command behind the head and ends the current one, which starts it. For
        // example, [A, B] becomes [A, X, B], then EndCurCmd pops A and runs X.
        SaveCmd(_Event, _Data, _OnFinish, 1);
        EndCurCmd();
    }

    protected void OnStopCurrent(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        // The new command becomes the head and runs immediately. The previous head moves to index
        // 1 and runs again once the new one ends.
        SaveCmd(_Event, _Data, _OnFinish);
        CarryOnCmd(_Event, _Data);
    }

    protected void OnStopCurrentAndCleanAll(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        m_CmdList.Clear();
        SaveCmd(_Event, _Data, _OnFinish);
        CarryOnCmd(_Event, _Data);
    }

    protected void OnPushFront(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        SaveCmd(_Event, _Data, _OnFinish, 1);
    }

    protected void OnPushFrontAndCleanAll(CombatEvent _Event, object _Data, delEventFinished _OnFinish = null) {
        // Requires at least one queued entry. Only the head survives the clear, and only if it is
        // the running command.
        CombatEventData _Temp = m_CmdList[0];
        m_CmdList.Clear();
        if ((int)_Temp.m_FirstObject == (int)m_CurEvent) {
            m_CmdList.Add(_Temp);
        }
        SaveCmd(_Event, _Data, _OnFinish, 1);
    }

    protected void SaveCmd(CombatEvent _Event, object _Data, delEventFinished _OnFinish, int bFront = 0) {
        // Position 0 goes to the head. Position 1 goes to index 1 when the queue holds more than
        // one entry, and otherwise to the end, which with one entry is also index 1. Any other
        // value goes to the end.
        CombatEventData _CmdData = new CombatEventData(_Event, _Data, _OnFinish);
        if (0 == bFront) {
            m_CmdList.Insert(0, _CmdData);
        } else if (1 == bFront && m_CmdList.Count > 1) {
            m_CmdList.Insert(1, _CmdData);
        } else {
            m_CmdList.Add(_CmdData);
        }
    }

    protected void CarryOnCmd(CombatEvent _Event, object _Data) {
        m_CurEvent = _Event;
        // An event with no carry-on handler ends straight away, which moves the queue on to the
        // next command.
        if (!m_EventCarryOnFuncArray.ContainsKey(_Event)) {
            EndCurCmd();
            return;
        }
        m_EventCarryOnFuncArray[_Event](_Data);
    }

    public void ClearCmd() {
        m_CmdList.Clear();
    }

    protected void DefaultCmd() {
        m_CurAction = null;
        // Idle has no action, so Update does nothing until a new command arrives.
        m_CurEvent = CombatEvent.Actor_Action_Idle;
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, _iUID, "idle", null);
    }

    protected Actor_Cmd_Carray_On_Type DefaultCheck(CombatEvent _InputEvent) {
        return ActorUtility.GetResult(m_CurEvent, _InputEvent);
    }
}
