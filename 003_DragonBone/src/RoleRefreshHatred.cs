
/// <summary>
/// Chooses a target for a hero. Enter re-applies an existing target, except for two heal configs.
/// Execute uses FindHealTarget for three specific configs and does no search when DefenseRange is 0
/// or auto-seek is off. Otherwise it searches DefenseRange2 outside auto mode and a range of 1000
/// in auto mode. A found target goes to SetAttackTarget; otherwise the hero returns to RoleIdle, so
/// the two states alternate while nothing is found.
/// </summary>
public class RoleRefreshHatred : AIActorState
{
	private int _targetUid;

	public RoleRefreshHatred()
	{
	}

    public override void Enter()
    {
        //is currently target(escape enermy) exist or is target alive, if not refresh hatred
        if (this.Actor.HasAttackTarget() && this.Actor.AIConfigID != 150001004 && this.Actor.AIConfigID != 150001006)
        {
           this.Actor.SetAttackTarget(this.Actor.AttackTargetUID);
        }
    }

    public override void Execute()
    {
        if (this.Actor.AIConfigID == 150001004 || this.Actor.AIConfigID == 150001006 || this.Actor.AIConfigID == 150002004)
        {
            this._targetUid = PreDecitionLogic.FindHealTarget(this.Actor.UID, this.Actor.AIConfigData.DefenseRange);
        }
        else if (this.Actor.AIConfigData.DefenseRange == 0 || ((AIRole)this.Actor).IsEnableAutoSeekEnemy == false)
        {
            _targetUid = 0;
        }
        else if (Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode == false)
        {
            //非auto情况下，进入DefenseRange2范围再进入追击状态
            this._targetUid = PreDecitionLogic.FindTargetInRange(this.Actor.UID, this.Actor.AIConfigData.DefenseRange2);
        }
        else
        {
            this._targetUid = PreDecitionLogic.FindTargetInRange(this.Actor.UID, 1000);
        }

        if (this._targetUid != 0)
        {
            this.Actor.SetAttackTarget(this._targetUid);
        }
        else
        {
            this.Actor.StateMachine.ChangeState(new RoleIdle());
        }
    }

    public override void Exit()
	{
	}
}
