/*
 * Auto-casts a monster's configured skills in turn on a timer. Enter parses AutoSkill into skill
 * IDs, caches the actor's enabled active skills and the PvP flag, then picks the first skill and
 * starts the timer at SkillStartCD. When Execute's timer reaches zero it casts the selected skill
 * if allowed. RestSkillCD then picks the next skill and sets the timer to SkillCD plus that
 * skill's table cooldown. MonsterGlobalAttackStartEnd also calls RestSkillCD to restart the cycle.
 */
using System;
using System.Collections.Generic;

using log4net;
using UnityEngine;

public class MonsterGlobalSkillCD : AIActorState
{
    private bool isFirstSkill = true;
	private int SkillStartCD;
	/// <summary>
	/// setFirstSkillAndCD leaves this true, so the first RestSkillCD keeps the first skill; under
	/// rule 1 that skill is cast twice before the index moves on.
	/// </summary>
	private bool currentSkillHasSelected;
	private List<int> skillIDList = new List<int>();
	/// <summary>
	/// Starts at -1 so rule 1's first increment lands on index 0.
	/// </summary>
	private int currentCastSkillIndex = -1;
	private float skillCastCD;    
	private bool IsPVP = true;
	private List<RoleSkillData> _roleSkillList;
	public MonsterGlobalSkillCD()
	{
	}
	
	public override void Enter()
	{
		string[] param = this.Actor.AIConfigData.AutoSkill.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); 
		_roleSkillList = this.Actor.ActorInfor._OriginDatas._skillDatas.GetEnabledActiveSkills();
		skillIDList.Clear();
		IsPVP = Singleton<DataCenter>.Ins.m_CombatData.isPvpCombat();
		for (int i = 0; i < param.Length; i++)
		{
			int skill;
			if (int.TryParse(param[i],out skill))
			{
				skillIDList.Add(skill);
            }
            else
            {
				DebugEx.Error("Monster Auto cast skill ID error!");
            }
		}
		setFirstSkillAndCD();
	}
	
	
	public override void Execute()
    {
        if (isFirstSkill == true)
        {
          skillCastCD -= Time.deltaTime;
        }
        else {
          skillCastCD -= Time.deltaTime;
        }
        if (skillCastCD <= 0)
        {           
            // An actor that can't cast is sent to MonsterIdle, yet the timer is still reset below
            // so the cycle continues.
            if (!PreDecitionLogic.CanCastSkill(this.Actor.UID))
            {
                this.Actor.StateMachine.ChangeState(new MonsterIdle());
            }
			else if (this.Actor.HasAttackTarget() && isSkillCanCastByHeroQuality(skillIDList[currentCastSkillIndex], this.Actor))
           {
				this.Actor.CastSkillToTarget(skillIDList[currentCastSkillIndex], this.Actor.AttackTargetUID);
            }            
			RestSkillCD();
        }
    }
	
    public override void Exit() { }

	public void RestSkillCD()
	{
		selectNextCast();
		// Cool is divided by 1000 in integer arithmetic: SkillCD 3 and Cool 2500 give 3 + 2 = 5
		// seconds.
		this.skillCastCD = this.Actor.AIConfigData.SkillCD + getSkillCoolCD(skillIDList[currentCastSkillIndex]) / 1000;
		currentSkillHasSelected = false;
		if (isFirstSkill == true) {
			isFirstSkill = false;
		}
		
	}
	private void setFirstSkillAndCD()
	{
		selectNextCast();
		this.SkillStartCD = this.Actor.AIConfigData.SkillStartCD;
		this.skillCastCD = SkillStartCD;
	}


	private void selectNextCast()
	{
		if (!currentSkillHasSelected)
		{
			if (this.Actor.AIConfigData.SkillRule == 1)
			{
				this.currentCastSkillIndex++;
				// Rule 1 walks the list in order and wraps to 0 after the last entry; rule 2 draws
				// a random index; any other rule leaves the index unchanged.
				if (this.currentCastSkillIndex > skillIDList.Count - 1)
				{
					this.currentCastSkillIndex = 0;
				}
			}
			else if (this.Actor.AIConfigData.SkillRule == 2)
			{
				this.currentCastSkillIndex = NGUITools.RandomRange(0, skillIDList.Count - 1);
            }
			currentSkillHasSelected = true;
		}

	}
	private int getSkillCoolCD(int _skillId)
	{
		int cool = 0;
		// Skills missing from the main table add no cooldown.
		if (Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig().ContainsKey(_skillId))
		{
			int subSkillId = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_skillId).SubSkillID;
			cool = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(subSkillId).Cool;
		}
		return cool;
	}
    private bool isSkillCanCastByHeroQuality(int _skillId,AIActor _actor)
    {
        // Outside PvP every configured skill may be cast; in PvP only those in the actor's enabled
        // active skill list.
        if (!IsPVP)
        {
            return true;
        }
        foreach (RoleSkillData roledata in _roleSkillList)
        {
            if (roledata.SkillId == _skillId)
            {
                return true;
            }
        }
        return false;
    }
}	
