/*
 * A concrete actor bound to a combat UID. It takes its data from the combat data table when it is
 * constructed.
 */
using UnityEngine;

public class Actor : ActorCanJump {
    public Actor(int _iID) {
        _iUID = _iID;
        _ActorDataRef = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iID];
    }
}
