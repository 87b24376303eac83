/*
 * In auto mode, casts each skill of an enabled hero once it is off cooldown and no public skill
 * cooldown is active. Execute walks the actor's SkillCDList from combat data every frame.
 * CastSkill lets SkillLogic adjust caster and target, then sends an AI cast event to the logic
 * layer and asks AIMG to add a public cooldown for the actor's team.
 */
using log4net;
using System.Collections.Generic;
using UnityEngine;



public class RoleGlobalSkillAutoCast : AIActorState
{
	public RoleGlobalSkillAutoCast()
	{
	}


	public override void Enter()
	{
	}

	public override void Execute()
	{
		if (!Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode || !this.Actor.IsEnable)
		{
			return;
		}
		List<SkillCDData> skillDatas = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID]._SkillCDList;
		for (int i = 0; i < skillDatas.Count; i++)
		{
			// Counts down for every skill each frame, including those skipped below.
			skillDatas[i].skillStartCD -= Time.deltaTime;
			// Skips a skill within its SkillCD minus 2 seconds of the last cast: with SkillCD 10
			// and a cast at time 5, it waits until time 13. A timestamp of 0 or less counts as
			// never cast.
			if (Mathf.Abs(Time.time - skillDatas[i].LastSkillCastTimeStamp) < (skillDatas[i].SkillCD - 2) && skillDatas[i].LastSkillCastTimeStamp > 0)
			{
				continue;
			}
            if (skillDatas[i].skillStartCD > 0f)
            {
				continue;
            }
			if (skillDatas[i].SkillCDCount <= 0 && 
                this.Actor.StateMachine.CheckHasGlobalState(new RoleGlobalPublicSkillCD()) == null)
			{
				CastSkill(skillDatas[i].SkillId);
			}
		}
	}

	public override void Exit()
	{
	}

	private void CastSkill(int SkillId)
	{
		int targetUid = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID]._TargetUID;
        int attackerUID = this.Actor.UID;
        if (SkillLogic.CheckAndAdjustSkillTarget(SkillId, ref attackerUID, ref targetUid) && PreDecitionLogic.CanCastSkill(attackerUID))
		{
            if (SkillId == 140055003)
            {
               // This one skill ID is only cast when a revive target exists.
               if (PreDecitionLogic.FindReviveTarget(this.Actor.UID) == 0)
               {
                 return;
               }
            }
            
            CombatEventData combatEventData = new CombatEventData(targetUid, SkillId);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Cast_Skill, this.Actor.UID, combatEventData, null);

	        Singleton<AIMG>.Ins.AddPublicSkillCD(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID]._Team, 0);
		}
	}
}
