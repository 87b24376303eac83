/*
 * Handles an actor's death: records monster kills, detaches buffs and marks the actor Dead. It
 * then plays the death clip and fires death-triggered skills, or goes straight to cleanup for
 * scene-buff actors. Cleanup clears all queued commands and, following the actor's common config,
 * makes NPCs flash or destroys other actors.
 */
using UnityEngine;

public class ActionDie:ActionBase
{
    private ActorCanDie m_ActorRef;

    public override void Enter(object _Param = null)
    {
        base.Enter(_Param);
        m_ActorRef = (ActorCanDie)EventData.First( _Param);
        // Negates the boxed int second parameter, so -120 becomes 120; only a positive result
        // counts as a monster kill.
        int iDamage = (int)EventData.Second(_Param) *  -1;
        //杀死怪物特殊处理
        if(m_ActorRef._ActorDataRef._Mark.IsMonster()  && iDamage > 0)
        {
            int iConfig = m_ActorRef._ActorDataRef._OriginDatas._ConfigId;
            Singleton<KillCount>.Ins.SaveInfo(iConfig);
            EventMG.GameEvent.PostEvent(GameEventType.KilledMonster, iConfig);
        }

        //退出buff状态
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Detach_Buff,m_ActorRef._iUID, 0);
        // Dead is set before the death clip plays, so the state already holds while it runs.
        m_ActorRef._ActorDataRef._State.AddState(ActorStateType.Dead);
        //客户端死亡为独立封包
        if (!m_ActorRef._ActorDataRef._Mark.IsSceneBuff())
        {
            SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "die", new delEventFinished(OnFinishDieAnimete));
            SkillLogic.TriggerSkill(SkillTriggerType.Actor_Die, m_ActorRef._iUID, m_ActorRef._iUID);
        }
        else
        {
            OnFinishDieAnimete();
        }
    }
    private void OnFinishDieAnimete()
    {
        //退出所有行为
        m_ActorRef.ClearCmd();
        //根据配置进行消失的逻辑
        int iConfig = m_ActorRef._ActorDataRef._OriginDatas._ConfigId;
        ActorCommonConfig _ConfigInfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iConfig);
        // With no config entry, commands are cleared but the actor is neither flashed nor
        // destroyed.
        if (null == _ConfigInfo)
        {
            return;
        }
        // Only DeathStatus 1 flashes or removes the actor; other values leave it where it lies.
        if(_ConfigInfo.DeathStatus == 1)
        {
            if (m_ActorRef._ActorDataRef._Mark.IsNPC())
            {
                ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Play_Twinkle, m_ActorRef._iUID);
            }
            else
            {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy, m_ActorRef._iUID);
            }
        }
    }
}
