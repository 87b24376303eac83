/*
 * Casts a monster's configured StartAction skill on its attack target when this global state is
 * entered and again when it exits, as chosen by StartRule.
 */
using log4net;
using UnityEngine;

public class MonsterGlobalAttackStartEnd : AIActorState
{
	public MonsterGlobalAttackStartEnd()
	{
	}
	
	public override void Enter()
	{
		// StartRule 2 also restarts the auto-cast cycle so the next auto skill waits a full
		// interval; rule 3 only casts; any other value does nothing.
		if (this.Actor.AIConfigData.StartRule == 2)
		{
			this.Actor.CastSkillToTarget(this.Actor.AIConfigData.StartAction, this.Actor.AttackTargetUID);

			// If the monster has no MonsterGlobalSkillCD global state, the lookup gives null and
			// the reset is skipped.
			MonsterGlobalSkillCD skill = (MonsterGlobalSkillCD)this.Actor.StateMachine.CheckHasGlobalState(new MonsterGlobalSkillCD());
			if (skill != null)
			{
				skill.RestSkillCD();
            }
		}
		else if (this.Actor.AIConfigData.StartRule == 3)
		{
			this.Actor.CastSkillToTarget(this.Actor.AIConfigData.StartAction, this.Actor.AttackTargetUID);
		}
	}
	
	
	public override void Execute()
    {
    }
	
    public override void Exit() 
	{
        if (this.Actor.AIConfigData.StartRule == 2)
        {
            this.Actor.CastSkillToTarget(this.Actor.AIConfigData.StartAction, this.Actor.AttackTargetUID);

            MonsterGlobalSkillCD skill = (MonsterGlobalSkillCD)this.Actor.StateMachine.CheckHasGlobalState(new MonsterGlobalSkillCD());
            if (skill != null)
            {
                skill.RestSkillCD();
            }
        }
        else if (this.Actor.AIConfigData.StartRule == 3)
        {
            this.Actor.CastSkillToTarget(this.Actor.AIConfigData.StartAction, this.Actor.AttackTargetUID);
        }
	}	
}	
