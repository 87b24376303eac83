/*
 * Plays a skill's start effect, bound to the caster and facing its target, and plays an optional
 * sound, then waits for the configured start delay before it runs the finish callback and the base
 * exit. m_Info must be filled before Unity calls Start, because Start reads the caster and target
 * uids from it straight away.
 */
using UnityEngine;

public class SkillFuncStartNormal : SkillFuncBase 
{
	public SkillStartInfo m_Info = new SkillStartInfo();
	private float m_fTime;
	
	void Start()
	{
		m_fTime = 0;
		EffectMG.BindInfo bindinfo = new EffectMG.BindInfo();
		
		Vector3 fromvec = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.position; 
		Vector3 tovec = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;
	
		bindinfo._iDir = CalcuSkillFace(tovec, fromvec);
		
		if( bindinfo._iDir == 0)
		{
			bindinfo._iDir = (int)Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.localScale.z;
		}
		
		iCombatInstance combatinst = CombatSystem.Ins.getInstanceFromUid(m_Info._iFrom);
		bindinfo._BindObject = combatinst;
		Singleton<EffectMG>.Ins.PlayEffectArray(m_Info._Efffect,bindinfo,EffectStyle.Play_Effect_File_Bind_Object);
		if( m_Info._iSound != 0 )
		{
			string strParam = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
			string strPlayParam = Singleton<ConfigMG>.Ins.m_SkillSoundTable.GetConfigByKey(m_Info._iSound).EffectName;
 			SoundManager.Ins.PlayAudio(strParam + "/" + strPlayParam);
		}
	}
	 
	 
	void Update()
	{
		m_fTime += Time.deltaTime;
		// _iStartDelay is in milliseconds, so a value of 500 ends the wait once 0.5 s has
		// accumulated.
		if(m_fTime >= m_Info._iStartDelay / 1000.0f)
		{
			Exit();
		}
	}	
	
	public override void Exit()
	{
		if(m_Info._FinishCallBack != null)
		{
			m_Info._FinishCallBack();	
		}
		base.Exit();
	}
}
