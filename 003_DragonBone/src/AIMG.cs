/*
 * AIMG keeps one AI object per combat actor uid, ticks them every frame, and routes combat events
 * between those AIs and the logic layer. Incoming events arrive through OnRecvEvent, whose
 * handlers scan ListOfAI for the matching uid and call into that actor's AI. Outgoing actions
 * (move, chase, attack, skill, stop) go back through ClientLogic.Ins.SendEventToLogic, usually
 * after a PreDecitionLogic check. Per-actor data lives in DataCenter's combat actor table; this
 * class reads it and writes target uids and attack-slot bindings into it. The constructor makes
 * sure an "AI Manager" GameObject with an AIMGHelper exists, and that helper drives Update and
 * Dispose.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class AIMG : Singleton<AIMG>
{
    public AIMG()
    {
        // Building the singleton also creates the helper object when none exists; without it,
        // Update and Dispose would never be called.
        initialize();
    }

    /// <summary>
    /// Static and keyed by actor uid; AddActorAI keeps at most one AI per uid, and Dispose must
    /// clear it because the static map outlives the singleton instance.
    /// </summary>
    public static Dictionary<int, AIActor> ListOfAI = new Dictionary<int, AIActor>();  // hold all the Actor's actions

    public void initialize()
    {
        if (GameObject.Find("AI Manager") == null)
        {
            GameObject go = new GameObject("AI Manager");
            if (go.GetComponent<AIMGHelper>() == null)
            {
                go.AddComponent<AIMGHelper>();
            }
        }
    }



    /// <summary>
    /// Called from AIMGHelper.OnDestroy; it empties the AI map and drops the singleton instance
    /// together, so no AIs are left behind for a later instance.
    /// </summary>
    public void Dispose()
    {
        ListOfAI.Clear();
        Singleton<AIMG>.s_Instance = null;
    }

    /// <summary>
    /// Runs in two passes: it first ticks each enabled AI, then sends a die event for each AI
    /// marked dead, whether or not that AI is enabled.
    /// </summary>
    public void Update()
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.IsEnable == false)
            {
                continue;
            }
            ai.Value.Update();
        }

        // The loop runs over a copy of the keys so it stays valid if handling a die event removes
        // an entry, as OnActorDead does.
        List<int> removeList = new List<int>(ListOfAI.Keys);
        foreach (int actorId in removeList)
        {
            if (ListOfAI[actorId].IsMarkAsDead)
            {
                // The event carries the actor's current HP negated, so an actor with 30 HP left
                // sends -30.
                int val = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._HP;
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, actorId, -val);
            }
        }
    }

    /// <summary>
    /// 添加AI，默认状态开启或关闭
    /// </summary>
    /// <param name="uid"></param>
    /// <param name="isEnable"></param>
    public void AddActorAI(int uid, bool isEnable = true)
    {
        // An actor whose common-table config has AiID 0 gets no AI. Monsters and scene-buff actors
        // get an AIMonster, and the major role and other players get an AIRole. Any other mark is
        // ignored, and a uid that is already present keeps its existing AI and state.
        ActorData curActorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        int configId = curActorData._OriginDatas._ConfigId;
        int demo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(configId).AiID;
        if (demo == 0)
        {
            return;
        }
        if (!ListOfAI.ContainsKey(uid))
        {
            if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Mark.IsMonster()
                || Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Mark.IsSceneBuff())
            {
                AIMonster newMonster = new AIMonster(uid, isEnable);
                ListOfAI.Add(uid, newMonster);
            }
            else if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Mark.IsMajor()
                || Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Mark.IsOtherPlayer())
            {
                AIRole newRole = new AIRole(uid, isEnable);
                ListOfAI.Add(uid, newRole);
            }
        }
    }

    /// <summary>
    /// Removing a uid that has no AI does nothing.
    /// </summary>
    public void RemoveActorAI(int uid)
    {
        if (ListOfAI.ContainsKey(uid))
        {
            ListOfAI.Remove(uid);
        }
    }

    /// <summary>
    /// Applies to every AI. Disabling also sends a stop-all-actions event for each actor, so
    /// actions already under way are halted and not just future decisions.
    /// </summary>
    public void EnableAI(bool isEnable)
    {
        if (isEnable)
        {
            foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
            {
                ai.Value.EnableAI(true);
            }
        }
        if (isEnable == false)
        {
            foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
            {
                ai.Value.EnableAI(false);
                Singleton<AIMG>.Ins.SendActorStopAllActionsResponse(ai.Value.UID);
            }
        }
    }

    /// <summary>
    /// An unknown uid is only logged. As with the global version, disabling also sends a
    /// stop-all-actions event for that actor.
    /// </summary>
    public void EnableAI(int uid, bool isEnable)
    {
        if (ListOfAI.ContainsKey(uid) == false)
        {
            DebugEx.KDebug("key {0} not find in ai list", uid);
            return;
        }
        ListOfAI[uid].EnableAI(isEnable);
        if (isEnable == false)
        {
            Singleton<AIMG>.Ins.SendActorStopAllActionsResponse(uid);
        }
    }

    /// <summary>
    /// The dead actor's AI runs SelfDead before it is removed. Because removal comes first, the
    /// notification loop below reaches only the remaining AIs and never the dead actor itself.
    /// </summary>
    public void OnActorDead(int uid)
    {
        if (!ListOfAI.ContainsKey(uid))
        {
            return;
        }

        ListOfAI[uid].SelfDead();
        RemoveActorAI(uid);

        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            ai.Value.OnActorDead(uid);
        }
    }

    #region 角色AI

    /// <summary>
    /// Only AIs flagged IsHero are cast to AIRole; AIMonster clears that flag, so the cast relies
    /// on every hero AI being an AIRole.
    /// </summary>
    public void ResetRoleAI()
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.IsHero)
            {
                ((AIRole)ai.Value).EnableAI(true);
                ((AIRole)ai.Value).ResetRoleAI();
            }
        }
    }
    /// <summary>
    /// For each AI on the given team, starts the shared public skill cooldown. If the AI has no
    /// RoleGlobalPublicSkillCD global state, a new one is added; otherwise Enter is called again on
    /// the existing state. A cdDuration of 0 or less keeps the state's own duration.
    /// </summary>
    public void AddPublicSkillCD(int team, float cdDuration = 0)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[ai.Key]._Team == team)
            {
                RoleGlobalPublicSkillCD cd = (RoleGlobalPublicSkillCD)ai.Value.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD());
                if (cd == null)
                {
                    RoleGlobalPublicSkillCD newCd = new RoleGlobalPublicSkillCD();
                    if (cdDuration > 0)
                    {
                        newCd.PublicCDDuration = cdDuration;
                    }
                    ai.Value.StateMachine.AddGlobalState(newCd);
                }
                else
                {
                    if (cdDuration > 0)
                    {
                        cd.PublicCDDuration = cdDuration;
                    }
                    cd.Enter();
                }
            }
        }
    }

    /// <summary>
    /// Runs in two passes over the response. First, the caster's AI, if alive, is told it is
    /// attacking each target of type 1. Then each alive AI listed as a type-1 target is told it was
    /// attacked by the caster, with that target's value. Targets of any other type are ignored.
    /// </summary>
    public void ServerOnActorBeAttacked(Cmd.Skill_Response skillResponse)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == skillResponse.uid && ai.Value.IsAlive)
            {
                foreach (Cmd.Skill_Response.Target target in skillResponse.list)
                {
                    if (target.type == 1)
                    {
                        ai.Value.Attacking(target.uid);
                    }
                }
            }
        }

        foreach (Cmd.Skill_Response.Target target in skillResponse.list)
        {
            foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
            {
                if (ai.Value.UID == target.uid && ai.Value.IsAlive && target.type == 1)
                {
                    ai.Value.Attacked(skillResponse.uid, target.value);
                }
            }
        }
    }

    /// <summary>
    /// Reaches only alive AIs with the matching uid; the source uid is passed through unchanged.
    /// </summary>
    private void OnActorTakingDamage(int targetUID, int fromeUID)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == targetUID && ai.Value.IsAlive)
            {
                ai.Value.TakingDamage(fromeUID);
            }
        }
    }
    #endregion

    #region Combat Event

    /// <summary>
    /// The runtime type of data depends on the event: a Vector3 for move, an int uid for chase or
    /// attack, CombatEventData for skill and buff events, and a Skill_Response for be-attacked. A
    /// payload of the wrong type throws at the cast. Events not listed here are ignored, and
    /// onfinish is not used.
    /// </summary>
    public void OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                {
                    OnActorDead(targetid);
                    // AI cleanup for the death runs first; only then is ChainedVirtualServer told
                    // about it.
                    ChainedVirtualServer.Ins.actorHasBeenDie(targetid);
                }
                break;
            case CombatEvent.Actor_Action_Select:
                {
                    OnRoleBeSelected(targetid);
                }
                break;
            case CombatEvent.Actor_AI_Move_To_Pos:
                {
                    ClientRoleMovementRequest(targetid, (Vector3)data);
                }
                break;
            // Chase and attack requests share one handler that sets the attack target.
            case CombatEvent.Actor_AI_Chase_Target:
            case CombatEvent.Actor_AI_Attack_Target:
                {
                    ClientRoleAttackTarget(targetid, (int)data);
                }
                break;
            case CombatEvent.Player_Enter_Room:
                {
                    // The role AIs are reset only when the current room id is non-zero.
                    if (LevelMG.Ins.currentRoom != 0)
                    {
                        ResetRoleAI();
                    }
                }
                break;
            case CombatEvent.Leave_Level:
                {
                    EnableAI(false);
                }
                break;
            case CombatEvent.Actor_AI_Cast_Skill:
                {
                    RoleCasstSkillRequest(targetid, (CombatEventData)data);
                }
                break;
            case CombatEvent.Actor_AI_Be_Buffed:
                {
                    CombatEventData tempData = (CombatEventData)data;
                    RoleBeBuffedRequest(targetid, (int)tempData.m_FirstObject, (int)tempData.m_SecondObject, (int)tempData.m_ThirdObject);
                }
                break;
            case CombatEvent.Actor_AI_Be_Attacked:
                {
                    ServerOnActorBeAttacked((Cmd.Skill_Response)data);
                }
                break;
            case CombatEvent.Actor_AI_Taking_Damage:
                {
                    OnActorTakingDamage(targetid, (int)data);
                }
                break;
            case CombatEvent.Actor_AI_Update_Attack_Slot:
                {
                    SendActorChaseResponse(targetid, (int)data);
                }
                break;
        }
    }

    /// <summary>
    /// Acts only on the first alive match that PreDecitionLogic allows to move. The cast requires
    /// that uid's AI to be an AIRole.
    /// </summary>
    public void ClientRoleMovementRequest(int targetId, Vector3 dest)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == targetId && ai.Value.IsAlive && PreDecitionLogic.CanMove(targetId))
            {
                ((AIRole)ai.Value).MoveRequestFromClient(0, dest, 0);
                break;
            }
        }
    }

    /// <summary>
    /// Needs an AIRole as well; the true flag marks the target as chosen by the player.
    /// </summary>
    public void ClientRoleAttackTarget(int fromId, int targetUID)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == fromId && ai.Value.IsAlive && PreDecitionLogic.CanAttack(fromId))
            {
                ((AIRole)ai.Value).SetAttackTarget(targetUID, true);
            }
        }
    }

    /// <summary>
    /// In data, m_FirstObject holds the skill id and m_SecondObject holds the target uid.
    /// </summary>
    public void RoleCasstSkillRequest(int fromid, CombatEventData data)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == fromid && ai.Value.IsAlive && PreDecitionLogic.CanCastSkill(fromid))
            {
                int skillId = (int)data.m_FirstObject;
                int targetid = (int)data.m_SecondObject;
                ai.Value.CastSkillToTarget(targetid, skillId);
            }
        }
    }

    /// <summary>
    /// The sign of buffType picks the action: a negative value removes buff buffId, a positive
    /// value applies it as that BuffStateType, and 0 does nothing.
    /// </summary>
    public void RoleBeBuffedRequest(int targetId, int fromId, int buffType, int buffId)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == targetId && ai.Value.IsAlive)
            {
                // debuff target
                if (buffType < 0)
                {
                    ai.Value.Debuff(buffId);
                }
                // buff target
                else if (buffType > 0)
                {
                    ai.Value.BeBuffed(fromId, (BuffStateType)buffType, buffId);
                }
            }
        }

    }

    /// <summary>
    /// Unlike the other handlers, this one does not check IsAlive.
    /// </summary>
    public void OnRoleBeSelected(int uid)
    {
        foreach (KeyValuePair<int, AIActor> ai in ListOfAI)
        {
            if (ai.Value.UID == uid)
            {
                ai.Value.BeSelected();
            }
        }

    }

    /// <summary>
    /// Claims an attack slot around the target for the chaser, then mirrors the binding on the
    /// chaser's own slot map. It returns early if the target is dead or if FindAttackSlot returns
    /// 0, meaning no slot.
    /// </summary>
    public void SendActorChaseResponse(int uid, int targetUid)
    {
        if (ActorUtility.IsActorAlive(targetUid) == false)        //防止追击已死亡的目标
        {
            return;
        }
        int attackSlot = PreDecitionLogic.FindAttackSlot(uid, targetUid);
        if (attackSlot == 0)
        {
            return;
        }
        // 如果追击成功，则更新和某个点坐标 “绑定的actor的uid”
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._TargetUID = targetUid;
        // The target's slot map records which uid holds each slot; uid 0 means the slot is free.
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetUid]._AttackSlotDict[attackSlot] = uid;

        // Slots pair with the opposite slot 4 away: slot 6 mirrors to 2, and slot 3 mirrors to 7.
        int blockingSlot;
        if (attackSlot > 4)
        {
            blockingSlot = attackSlot - 4;
        }
        else
        {
            blockingSlot = attackSlot + 4;
        }

        // clean up stale slot data in dataCenter
        List<int> tempAttackSlot = new List<int>(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict.Keys);
        // Entries on the chaser's own map whose holder no longer targets the chaser are reset to
        // 0, so stale bindings do not look occupied in the check below.
        foreach (int key in tempAttackSlot)
        {
            int cachedUid = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[key];
            // 如果点坐标所绑定的Uid==0, 则跳过
            if (cachedUid == 0)
            {
                continue;
            }
            else
            {
                // 即使点坐标别的actor的Uid>0，但如果，此actor的_TargetUId不是点坐标所绑定自己的actor的uid 等于被攻击的actor的uid，那么久清除此坐标和此actor

                if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[cachedUid]._TargetUID != uid)
                {
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[key] = 0;
                }
            }
        }

        // 如果要占据的blockingSlot已经被占据，则更新此uid的_AttackSlotDict = 当前指向这个点的uid（ 此uid所占据点的对立点）
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[blockingSlot] > 0 && Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[blockingSlot] != targetUid)
        {
            // When the chaser's opposite slot is held by a third actor, the target takes that
            // slot, and the displaced actor is re-slotted around the chaser. Note the argument
            // order: chaser first, then the displaced actor.
            int temp = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[blockingSlot];
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[blockingSlot] = targetUid;
            UpdateBlockingPosition(uid, temp);
        }
        else
        {
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._AttackSlotDict[blockingSlot] = targetUid;
        }

        // The event payload is (target uid, slot number).
        CombatEventData eventData = new CombatEventData(targetUid, attackSlot);
        if (ListOfAI.ContainsKey(uid) == false)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Chase_Target, uid, eventData);
        }
        else
        {
            // A chaser with an AI holding a buff of type 9 is sent a trace event, with that buff's
            // OnActionFinished as the completion callback. Every other chaser, including actors
            // with no AI, gets a plain chase event.
            if (ListOfAI[uid].StateMachine.CheckHasBuffByType(9) == null)
            {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Chase_Target, uid, eventData);
            }
            else
            {
                delEventFinished onMoveFinished = ((BuffStateSacrifice)ListOfAI[uid].StateMachine.CheckHasBuffByType(9)).OnActionFinished;
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Trace_Target, uid, eventData, onMoveFinished);
            }
        }

    }

    /// <summary>
    /// _TargetUID is written before CheckAndAdjustAttackTarget, which may rewrite both ids through
    /// ref. The event uses the adjusted ids and is sent only when that check returns true.
    /// </summary>
    public void SendActorAttackResponse(int uid, int targetUid)
    {
        if (PreDecitionLogic.CanAttack(uid) == false)
        {
            return;
        }
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._TargetUID = targetUid;
        if (SkillLogic.CheckAndAdjustAttackTarget(ref uid, ref targetUid))
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Query_Attack_Target, uid, targetUid);
        }
    }

    /// <summary>
    /// Moves are dropped when PreDecitionLogic says the actor can't move; AdjustZValue edits
    /// targetPos in place before it is sent.
    /// </summary>
    public void SendActorMoveResponse(int uid, Vector3 targetPos, delEventFinished del = null)
    {
        if (PreDecitionLogic.CanMove(uid) == false)
        {
            return;
        }
        ActorUtility.AdjustZValue(ref targetPos);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, uid, targetPos, del);
    }

    /// <summary>
    /// A stop is sent as a move to the actor's current local position, and unlike
    /// SendActorMoveResponse it skips the CanMove check.
    /// </summary>
    public void SendActorStopMoveResponse(int uid, delEventFinished del = null)
    {
        Vector3 targetPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.localPosition;
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, uid, targetPos, del);
    }

    public void SendActorStopAllActionsResponse(int uid)
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Stop_All_Action, uid, null);
    }

    /// <summary>
    /// The target check may change both ids before CanCastSkill is tested, so the test applies to
    /// the adjusted caster.
    /// </summary>
    public void SendSkillCastResponse(int fromUID, int targetUID, int skillID)
    {
        if (!SkillLogic.CheckAndAdjustSkillTarget(skillID, ref fromUID, ref targetUID))
        {
            return;
        }
        if (PreDecitionLogic.CanCastSkill(fromUID) == false)
        {
            return;
        }
        CombatEventData data = new CombatEventData(targetUID, skillID);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Prepare_Skill, fromUID, data);

        if (Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(fromUID))
        {
            // Check how much CD has gone, when Physical skill release, only when have more than Setting.PublicCD left as CD can let Physical skill still running.
            string valueStr = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PublicCD").Value;
            // The PublicCD setting is in milliseconds; a value of "1500" becomes 1.5 seconds.
            // float.Parse throws if the value is not numeric.
            float publicCD = float.Parse(valueStr) / 1000f;
            // This uses only the first entry of finalSkillCdData. For example, SkillCD 3 and
            // SkillCDCount 2.2 leave 0.8 remaining, which is below 1.5, so SkillCDCount becomes
            // 1.5 and exactly 1.5 seconds remain.
            float skillRemainCD = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0].SkillCD - Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0].SkillCDCount;
            if (skillRemainCD < publicCD)
            {
                Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0].SkillCDCount = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0].SkillCD - publicCD;
                //如果技能CD小于公共 CD 那么主角施放物理攻击buff释放后等待的公共CD 以 CD 时间为准
                Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD = publicCD;
            }
        }


    }

    /// <summary>
    /// Binds fromUid to a free slot around targetUid. Only non-ranged actors are sent a chase
    /// event; ranged ones keep the slot binding without moving.
    /// </summary>
    private void UpdateBlockingPosition(int targetUid, int fromUid)
    {
        int attackSlot = PreDecitionLogic.FindAttackSlot(fromUid, targetUid);
        if (attackSlot == 0)
        {
            return;
        }

        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetUid]._AttackSlotDict[attackSlot] = fromUid;

        if (PreDecitionLogic.IsRangedAttacker(fromUid) == false)
        {
            CombatEventData eventData = new CombatEventData(targetUid, attackSlot);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Chase_Target, fromUid, eventData);
        }
    }
    #endregion


}
