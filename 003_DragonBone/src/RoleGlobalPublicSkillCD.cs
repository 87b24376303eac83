/*
 * Blocks role skill auto-cast while present as a global state. Its duration starts from the
 * PublicCD setting divided by 1000, Enter randomizes it and Execute removes the state at zero.
 */
using System;
using UnityEngine;

public class RoleGlobalPublicSkillCD : AIActorState
{
    public RoleGlobalPublicSkillCD()
    {
        string v = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PublicCD").Value;
        this.PublicCDDuration = float.Parse(v) / 1000f;
    }
	public float PublicCDDuration;

	public override void Enter()
	{
		// A base of 6 becomes a random value from 6 to 10 seconds.
		this.PublicCDDuration = UnityEngine.Random.Range(this.PublicCDDuration, this.PublicCDDuration + 4f);
    }

	public override void Execute()
	{
		this.PublicCDDuration -= Time.deltaTime;
		if (this.PublicCDDuration <= 0f)
		{
			this.Actor.StateMachine.RemoveGlobalState(this);
		}
	}
    public override void Exit() { }
}
