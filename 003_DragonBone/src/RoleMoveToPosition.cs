/*
 * Moves a hero to DestPos on a client request and idles it on arrival. Melee actors drop their
 * attack target first, while ranged ones keep it. When AIMG reports the move finished,
 * OnActionFinished enters RoleIdle.
 */
using UnityEngine;

public class RoleMoveToPosition : AIActorState
{
		
	public RoleMoveToPosition()
	{
	}
	
	public Vector3 DestPos
	{
		get;
		set;
	}
	
	public override void Enter()
	{
        if (!PreDecitionLogic.IsRangedAttacker(this.Actor.UID))
        {
            ((AIRole)this.Actor).ResetAttackTarget();
        }
		Singleton<AIMG>.Ins.SendActorMoveResponse(this.Actor.UID, DestPos, new delEventFinished(OnActionFinished));
	}
	
	public override void Execute()
	{
	}
	
	public override void Exit()
	{
	}
	public void OnActionFinished()
	{
		RoleIdle roleIdle = new RoleIdle();
        // AiCD is parsed as an integer and divided by 1000, so 1500 gives a 1.5 second idle.
        float num = (float)int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AiCD").Value);
        roleIdle.IdleDuration = num / 1000f;   
		this.Actor.StateMachine.ChangeState(roleIdle);
	}
}	
