/*
 * Applies a skill hit to each living actor in _TargetList. For each one it may play a bound hit
 * effect, trigger Be_Hit skills and send a hit action, shake the camera and play a configured
 * sound. It then exits once, which runs the finish callback. The string "0" in _Efffect or
 * _ActionName, and 0 in _iSound, turn that part off.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;


public class SkillHitInfo : SkillFuncInfo
{
	public int _iSound;
	public List<int > _TargetList = new List<int>();
	public bool _CameraShake;
	public string _ActionName;
}

public class SkillFuncHitNormal : SkillFuncBase
{
	public SkillHitInfo m_Info = new SkillHitInfo();

	void Start()
	{
		// An empty list goes straight to Exit, so the callback still runs.
		foreach (int target in m_Info._TargetList)
		{
            // Dead targets get no effect, action, shake or sound.
            if (!ActorUtility.IsActorAlive(target))
            {
				continue;
            }
            if ("0" != m_Info._Efffect)
            {
                EffectMG.BindInfo BindEffectInfo = new EffectMG.BindInfo();

                // 安全性判断 
                // 检查对象是否存在
                if( !ActorUtility.IsActorObjectExist(m_Info._iTarget))
                {
                    // Exit runs the finish callback and ends the hit here, so the callback fires once.
                    Exit();
                    return ;
                }
                Vector3 vTarget = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;

                // With a living source, facing comes from the source's position; otherwise it
                // comes from this object's own position.
                if (ActorUtility.IsActorAlive(m_Info._iFrom))
                {
                    Vector3 vFrom = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.position;
                    BindEffectInfo._iDir = CalcuSkillFace(vTarget, vFrom);
                    if (BindEffectInfo._iDir == 0)
                    {
                        BindEffectInfo._iDir = (int)Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.localScale.z;
                    }
                }
                else
                {
                    // 这儿一般是子弹
                    BindEffectInfo._iDir = CalcuSkillFace(vTarget, gameObject.transform.position );
                }
                // The effect is bound to the list entry, while the facing above is worked out from
                // _iTarget.
                BindEffectInfo._BindObject = CombatSystem.Ins.getInstanceFromUid(target);
			
                Singleton<EffectMG>.Ins.PlayEffectArray(m_Info._Efffect, BindEffectInfo,EffectStyle.Play_Effect_File_Bind_Object);
            }

			if (m_Info._ActionName != "0")
			{
				// Be_Hit always uses _iTarget and _iFrom, so with several targets it is triggered
				// once per living entry with the same pair.
				SkillLogic.TriggerSkill(SkillTriggerType.Be_Hit, m_Info._iTarget, m_Info._iFrom);

				ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_BeHit, target, m_Info._ActionName);
			}
			
			if (m_Info._CameraShake)
			{
				CameraMove.Play(0);
			}
			
			// The sound path is the configured WaveDirectory, a slash and the sound table's file
			// name, played once per living target.
			if (m_Info._iSound != 0)
			{
				string fileDic = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
				string filePath = Singleton<ConfigMG>.Ins.m_SkillSoundTable.GetConfigByKey(m_Info._iSound).EffectName;
				SoundManager.Ins.PlayAudio(fileDic + "/" + filePath, false);
			}
		}
		
		Exit();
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
