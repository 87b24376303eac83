/*
 * Flies like SkillFuncFlyNormal, but Exit destroys the whole GameObject after the callback.
 */
using UnityEngine;

public class SkillFuncFlyMultiplySkill : SkillFuncFlyNormal 
{	
	public override void Exit()
	{
		if( m_Info._FinishCallBack != null)
		{
			m_Info._FinishCallBack();
		}
		if( gameObject != null )
		{
			GameObject.Destroy(gameObject);
		}
	}
}
