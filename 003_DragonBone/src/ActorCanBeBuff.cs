/*
 * Handles buff attach and detach events by adding or removing child GameObjects under the actor's
 * combat instance. All other events go to the base class. An attached buff is a new object named
 * "MonomerBuff" plus its ID, carrying a MonomerBuffNormal component. Detaching matches that exact
 * name, or, for an ID of zero or less, any name containing "Buff". OnRecvEvent returns false in
 * every case.
 */
using UnityEngine;

public class ActorCanBeBuff : ActorCanRevive {
    public ActorCanBeBuff() : base() { }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null) {
        switch (eventName) { 
            case CombatEvent.Actor_Attach_Buff:
                AttachBuff(data);
                break;
            case CombatEvent.Actor_Detach_Buff:
                DetachBuff((int)data);
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }

    private void AttachBuff(object _Data) {
        iCombatInstance _Instance = CombatSystem.Ins._AllInstances[_iUID];
        if (null == _Instance) {
            return;
        }
        ActorData _Data2 = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iUID];
        // Actors in the CannotBeBuffed state drop attach requests with no effect.
        if (_Data2._State.IsState(ActorStateType.CannotBeBuffed)) {
            return;
        }
        BuffInfo _Child = (BuffInfo)_Data;
        GameObject _Go3 = new GameObject("MonomerBuff" + _Child._iBuffID);
        MonomerBuffNormal _Buff = _Go3.AddComponent<MonomerBuffNormal>();
        _Buff._BuffInfo = _Child;
        _Buff.transform.parent = _Instance.transform;
    }

    private void DetachBuff(int iBuffID) {
        // Actors marked as scene buffs ignore detach requests entirely.
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iUID]._Mark.IsSceneBuff()) {
            return;
        }
        iCombatInstance _Instance = CombatSystem.Ins._AllInstances[_iUID];
        if (null == _Instance) {
            return;
        }
        string _Str2;
        if (iBuffID > 0) {
            _Str2 = "MonomerBuff" + iBuffID;
        } else {
            _Str2 = "Buff";
        }
        GameObject _Go = null;
        Transform[] _Childs = _Instance.GetComponentsInChildren<Transform>();
        for (int i = 0; i < _Childs.Length; i++) {
            // A positive ID needs an exact name match. Otherwise any name containing "Buff"
            // matches, including "MonomerBuff12" and the instance root itself, since
            // GetComponentsInChildren includes it.
            if (null == _Childs[i] || !(iBuffID > 0 ? _Childs[i].name == _Str2 : _Childs[i].name.Contains(_Str2))) {
                continue;
            }
            ActorView _ActorView = _Childs[i].GetComponent<ActorView>();
            // A matching child that has an ActorView gets a SceneBuff_Actor_Action_Die event for
            // its uid. The loop then stops, and any later matches are left in place.
            if (null != _ActorView) {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.SceneBuff_Actor_Action_Die, _ActorView.uid, 0, null);
                return;
            }
            _Go = _Childs[i].gameObject;
            if (_Go != null) {
                // Object.Destroy takes effect at the end of the frame, so the children array stays
                // usable for the rest of the loop.
                Object.Destroy(_Go);
            }
        }
    }
}
