/*
 * Routes combat events. It keeps a table of combat instances keyed by uid and forwards events to
 * those instances, the touch-input manager and the combat UI manager. initializeAllSystem must run
 * before any event that reaches the managers or creates an instance, because both manager fields
 * start unset. BroadcastEvent resolves its target from a uid or a GameObject and hands everything
 * to dealWithReceivedEvent. That method handles creation and destruction itself, sends a few event
 * types to one manager only, and sends all others to the target and both managers.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using Cmd;
using Net;

public class CombatSystem : MonoBehaviour
{
    private static CombatSystem _ins = null;
    /// <summary>
    /// Found lazily through a scene object named CombatSystem and then cached; it stays null while
    /// no such object with this component exists.
    /// </summary>
    public static CombatSystem Ins
    {
        get
        {
            if (_ins == null)
            {
                GameObject go = GameObject.Find("CombatSystem");
                if (go != null)
                {
                    _ins = go.GetComponent<CombatSystem>();
                }
            }
            return _ins;
        }
    }

    /// <summary>
    /// Clears the cached reference so the next Ins call searches the scene again.
    /// </summary>
    void OnDestroy()
    {
        if (_ins != null)
        {
            _ins = null;
        }
    }

    private RoleControllerMG _TouchSystem;
    private iCombatMG _CombatUISystem;

    /// <summary>
    /// Keyed by uid: createOneInstance adds entries and Actor_Destroy removes them.
    /// </summary>
    public Dictionary<int, iCombatInstance> _AllInstances = new Dictionary<int, iCombatInstance>();

    /// <summary>
    /// This overload registers the callback through setCallBack, while the uid overload below
    /// assigns OnEventFinished directly.
    /// </summary>
    void SendEventToInstance(CombatEvent eventName, iCombatInstance target, object data, delEventFinished onFinish = null)
    {
        if (onFinish != null)
        {
            target.setCallBack(new EventData(eventName, onFinish));
        }

        if (null != target)
        {
            target.OnRecvEvent(eventName, target, data);
        }
    }
    void SendEventToInstance(CombatEvent eventName, int targetid, object data, delEventFinished onFinish = null)
    {
        iCombatInstance target = getInstanceFromUid(targetid);
        if (onFinish != null)
        {
            target.OnEventFinished = onFinish;
        }

        if (null != target)
        {
            target.OnRecvEvent(eventName, target, data);
        }
    }

    /// <summary>
    /// Forwards to client logic without a completion callback.
    /// </summary>
    void SendEventToLogic(CombatEvent eventName, int targetid, object data)
    {
        ClientLogic.Ins.SendEventToLogic(eventName, targetid, data, null);
    }
    public void BroadcastEvent(CombatEvent eventName, object data = null, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, null, data, onFinish);
    }

    /// <summary>
    /// An unknown uid yields a null target, and the event is still routed with that null target.
    /// </summary>
    public void BroadcastEvent(CombatEvent eventName, int targetid, object data, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, getInstanceFromUid(targetid), data, onFinish);
    }
    public void BroadcastEvent(CombatEvent eventName, GameObject target, object data, delEventFinished onFinish = null)
    {
        dealWithReceivedEvent(eventName, getInstanceFromGO(target), data, onFinish);
    }
    #region instance util function
    /// <summary>
    /// Returns null for an unknown uid rather than throwing.
    /// </summary>
    public iCombatInstance getInstanceFromUid(int uid)
    {
        if (_AllInstances.ContainsKey(uid))
        {
            return _AllInstances[uid];
        }
        return null;
    }

    public iCombatInstance getInstanceFromGO(GameObject go)
    {
        if (go == null)
        {
            return null;
        }
        iCombatInstance inst = go.GetComponent<iCombatInstance>();
        return inst;
    }

    /// <summary>
    /// Returns -1 for a null instance, so getUidFromGO gives -1 for a GameObject without a combat
    /// instance.
    /// </summary>
    public int getUidFromInstance(iCombatInstance inst)
    {
        if (inst == null)
        {
            return -1;
        }
        return inst.uid;
    }

    public int getUidFromGO(GameObject go)
    {
        iCombatInstance inst = getInstanceFromGO(go);
        return getUidFromInstance(inst);
    }
    #endregion

    /// <summary>
    /// Both managers are looked up by name in the scene. The input manager is cast to
    /// RoleControllerMG, so an object of another type there throws InvalidCastException.
    /// </summary>
    public void initializeAllSystem()
    {
        _CombatUISystem = iCombatMG.getFromScene("CombatUISystem");
        _TouchSystem = (RoleControllerMG)iCombatMG.getFromScene("ActorInputSystem");
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate uid. The new instance is also registered as
    /// controllable with the touch manager.
    /// </summary>
    public void createOneInstance(int uID, iCombatInstance _Ins)
    {
        _AllInstances.Add(uID, _Ins);

        _TouchSystem.AddControllableRole(_Ins);

    }

    private void dealWithReceivedEvent(CombatEvent eventName, iCombatInstance target, object data, delEventFinished onFinish)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Create:
                {
                    // Actor_Create data must be a CombatEventData whose first object is the int
                    // uid and whose second is the instance; any other shape fails on these casts.
                    CombatEventData _data = (CombatEventData)data;
                    createOneInstance((int)_data.m_FirstObject, (iCombatInstance)_data.m_SecondObject);
                }
                break;
            // Notifies the instance before dropping it from the table; a null target is
            // ignored.
            case CombatEvent.Actor_Destroy:
                {                    
                    if (target != null)
                    {
                        SendEventToInstance(CombatEvent.Actor_Destroy, target, 0, onFinish);
                        _AllInstances.Remove(target.uid);
                    }
                }
                break;
            ///ui部分
            case CombatEvent.UI_Show_Hud:
            // These UI events reach only the UI manager, not the target or the touch manager.
            case CombatEvent.UI_Show_Combat_Text:
            case CombatEvent.UI_Role_Selected:
                {
                    _CombatUISystem.OnRecvEvent(eventName, target, data);
                }
                break;
            ///actorinput
            case CombatEvent.Role_Controller_Role_Selected:
                {
                    _TouchSystem.OnRecvEvent(eventName, target, data);
                }
                break;
            // All other events go to the target when there is one, then to the touch and UI
            // managers. Each manager also has the same finish callback registered.
            default:
                {
                    if (target != null)
                    {
                        SendEventToInstance(eventName, target, data, onFinish);
                    }
                    _TouchSystem.OnRecvEvent(eventName, target, data);
                    _TouchSystem.setCallBack(new EventData(eventName, onFinish));
                    
                    _CombatUISystem.OnRecvEvent(eventName, target, data);
                    _CombatUISystem.setCallBack(new EventData(eventName, onFinish));
                }
                break;
        }
    }

    public void dispose()
    {
    }
}
