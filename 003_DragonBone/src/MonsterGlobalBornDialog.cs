/*
 * Shows a monster's born dialogue once its configured delay elapses. Enter reads Delay from the
 * dialogue table, and Execute counts it down and then removes this global state. Exit broadcasts
 * the born text to the UI.
 */
using log4net;
using UnityEngine;

public class MonsterGlobalBornDialog : AIActorState
{
	private float dialogDelay;
	
	public MonsterGlobalBornDialog()
	{
	}
	
	public override void Enter()
	{
		dialogDelay = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(this.Actor.AIConfigData.DialogueID).Delay;
	}
	
	
	public override void Execute()
    {
        dialogDelay -= Time.deltaTime;
		if (dialogDelay <= 0)
		{
			this.Actor.StateMachine.RemoveGlobalState(this);
        }
    }
	
    public override void Exit() 
	{
		string dialogStr = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(this.Actor.AIConfigData.DialogueID).born;
		CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Text, this.Actor.UID, dialogStr, null);
	}	
}	
