/*
 * Revives an actor by replacing it. The revive handler asks the logic layer to destroy this actor,
 * then creates a new Major actor under the same UID from the stored origin data, at the
 * transform's local position. ResetActorData clears the dead state, plays idle, re-adds and
 * enables the AI, sends a data reset, fires create-actor skills and refreshes the HUD.
 * EnableCollision turns the box collider back on if there is one.
 */
using UnityEngine;

public class ActorCanRevive : ActorCanSelect
{
    public ActorCanRevive()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Revive, new m_EventCarryOnFunc(CarryOnReviveActionCmd));
    }

    private void CarryOnReviveActionCmd(object _Param)
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy, _ActorDataRef._Uid, 0);//销毁死的Actor
        // The new actor is always created as a Major actor, whatever type this actor had.
        ClientLogic.Ins._actorLogic.CreateActor(_ActorDataRef._Uid, new CombatEventData(_ActorDataRef._Transform.localPosition, _ActorDataRef._OriginDatas), ActorType.Major);//创建Actor
    }

    protected void ResetActorData()
    {
        _ActorDataRef._State.DeleteState(ActorStateType.Dead);
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, _ActorDataRef._Uid, "idle");
        // The AI is first added and then explicitly enabled for this UID.
        Singleton<AIMG>.Ins.AddActorAI(_ActorDataRef._Uid, true);
        Singleton<AIMG>.Ins.EnableAI(_ActorDataRef._Uid, true);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Reset_Data, _ActorDataRef._Uid);
        SkillLogic.TriggerSkill(SkillTriggerType.Create_Actor, _ActorDataRef._Uid, _ActorDataRef._Uid);
        ClientLogic.Ins._combatUILogic.refreshActorHud(_ActorDataRef._Uid);
    }

    protected void EnableCollision()
    {
        BoxCollider boxCol = _ActorDataRef._Transform.GetComponent<BoxCollider>();
        if (null != boxCol)
        {
            boxCol.enabled = true;
        }
    }
}
