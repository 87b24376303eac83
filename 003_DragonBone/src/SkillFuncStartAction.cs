/*
 * Tells the logic layer to play the source actor's skill action named in _Efffect, then waits
 * _iStartDelay milliseconds before exiting. Example: 500 ends after 0.5 seconds. Exit runs the
 * finish callback and then destroys the component.
 */
using Cmd;
using UnityEngine;


public class SkillStartActionInfo : SkillFuncInfo
{
	public int _iStartDelay;
}

public class SkillFuncStartAction : SkillFuncBase
{
	public SkillStartActionInfo m_Info = new SkillStartActionInfo();
	
	protected float m_fTime = 0.0f;
	void Start()
	{
		m_fTime = 0.0f;
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Play_Skill, m_Info._iFrom, m_Info._Efffect);
	}
	
	void Update()
	{
		m_fTime += Time.deltaTime;
		if (m_fTime >= m_Info._iStartDelay / 1000f)
		{
			Exit();
		}
	}
	
	public override void Exit()
	{
		if( m_Info._FinishCallBack != null)
		{
			m_Info._FinishCallBack();
		}
		base.Exit();
	}
}
