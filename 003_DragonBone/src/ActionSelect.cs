/*
 * Plays the selection sound and the "select" animation for an actor. The actor's current command
 * ends when the animation finishes.
 */
using UnityEngine;

public class ActionSelect : ActionBase {
    private ActorCanSelect m_ActorRef;

    public ActionSelect() : base() { }

    public override void Enter(object _Param = null) {
        base.Enter(_Param);
        // Unlike the other actions, the parameter here is the actor itself, not a CombatEventData.
        m_ActorRef = (ActorCanSelect)_Param;

        string _WaveDir = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        string _SoundName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SelectSoundName").Value;
        SoundManager.Ins.PlayAudio(_WaveDir + "/" + _SoundName, false);

        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "select", OnFinishAction);
    }

    private void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }
}
