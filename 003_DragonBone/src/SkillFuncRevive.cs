/*
 * Revive version of the hit step. Unlike SkillFuncHitNormal, it does not skip dead entries in
 * _TargetList, so each listed target gets the effect, action, shake and sound. It keeps the
 * inherited Exit, which runs the callback and destroys the component.
 */
using Cmd;
using UnityEngine;

public class SkillFuncRevive : SkillFuncHitNormal
{
	void Start()
	{
		foreach (int target in m_Info._TargetList)
		{
			if ("0" != m_Info._Efffect)
			{
				EffectMG.BindInfo BindEffectInfo = new EffectMG.BindInfo();

                // 安全性判断 
                // 检查施展者是否存在
                if (ActorUtility.IsActorAlive(m_Info._iFrom))
                {
                    Vector3 vFrom = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.position;

                    // 检查受击是否存在
                    if (!ActorUtility.IsActorObjectExist(m_Info._iTarget))
                    {
                        // With a living source but no _iTarget object, this entry is skipped
                        // entirely, including its action, shake and sound.
                        continue;
                    }

                    Vector3 vTarget = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;

                    BindEffectInfo._iDir = CalcuSkillFace(vTarget, vFrom);
                }
                else
                {
                    // With no living source, the direction falls through to the source's
                    // localScale.z below.
                    BindEffectInfo._iDir = 0;
                }
				
				if (BindEffectInfo._iDir == 0)
				{
					BindEffectInfo._iDir = (int)Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.localScale.z;
				}
				BindEffectInfo._BindObject = CombatSystem.Ins.getInstanceFromUid(target);
				
				Singleton<EffectMG>.Ins.PlayEffectArray(m_Info._Efffect, BindEffectInfo,EffectStyle.Play_Effect_File_Bind_Object);
			}

			if (m_Info._ActionName != "0")
			{
				SkillLogic.TriggerSkill(SkillTriggerType.Be_Hit, m_Info._iTarget, m_Info._iFrom);
				ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_BeHit, target, m_Info._ActionName);
			}
			
			if (m_Info._CameraShake)
			{
				CameraMove.Play(0);
			}
			
			if (m_Info._iSound != 0)
			{
				string fileDic = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
				string filePath = Singleton<ConfigMG>.Ins.m_SkillSoundTable.GetConfigByKey(m_Info._iSound).EffectName;
				SoundManager.Ins.PlayAudio(fileDic + "/" + filePath, false);
			}
		}
		
		// Runs after every entry, so the finish callback fires once even when all entries were
		// skipped.
		Exit();
	}

}
