/*
 * Tracks the final-skill charge for two slots: slot 0 for the local player and slot 1 for a
 * challenge opponent. Both live in the DataCenter combat data that the cast button also reads.
 * Each frame it may auto-cast full slots, then counts down the public cooldown and adds elapsed
 * time to each slot's charge. A Skill_Cast_Skill event resets a slot when its own final skill is
 * cast. The same event can also add configured bonus seconds to the caster team's slot. Events are
 * posted when slot 0 fills up or gains charge from a skill.
 */
using UnityEngine;
using System;

public class FinalSkillControllerMg : iCombatLogic {

	/// <summary>
	/// Same array object as DataCenter's finalSkillCdData; index 0 is team 1 and index 1 is team 2.
	/// </summary>
	SkillCDData[] finalSkillCdData;

	void Start() {
		InitFinalSkillCDData();

		EventMG.CombatEvent.AddFunc(CombatEvent.Skill_Cast_Skill, CastSkill);
        
    }

    /// <summary>
    /// Unregisters the cast listener; OnDestroy calls it.
    /// </summary>
    void Destroy() {
        EventMG.CombatEvent.DelFunc(CombatEvent.Skill_Cast_Skill, CastSkill);
    }

    void OnDestroy() {
        Destroy();
    }
	
	public void InitFinalSkillCDData() {
        // Fills only the first two elements, so the writes below and the button's read of element
        // 0 don't hit null entries.
        if(Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0] == null) {
            Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0] = new SkillCDData();
        }
        if(Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[1] == null) {
            Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[1] = new SkillCDData();
        }

        finalSkillCdData = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData;

        int finalSkillId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
        if(finalSkillId != 0) {
            // The offset from the base id is multiplied by 100 and the level added; for example id
            // 140900003 at level 5 gives 300 + 140900000 + 5 = 140900305.
            int finalSkillLv = (finalSkillId - 140900000) * 100 + 140900000 + Singleton<DataCenter>.Ins.m_PlayerData.finalSkillLv;
            UpanishadSkillConfig conifg = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(finalSkillLv);
			
            finalSkillCdData[0].SkillId = conifg.SkillMainId;
            // GetActiveSkillCD's result is treated as milliseconds and stored as seconds.
            finalSkillCdData[0].SkillCD = SkillLogic.GetActiveSkillCD(finalSkillCdData[0].SkillId) / 1000f;
            DebugEx.YDebug(" finalSkillCdData[0].SkillId" + finalSkillCdData[0].SkillId);
		}

        // Without opponent info, slot 1 keeps SkillId 0 if it was newly created, so the AI and
        // charging loops skip it.
        if(Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo == null) {
            return;
        }

        int finalSkillId_Player2 = Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.skillidx;
        if(finalSkillId_Player2 != 0) {
            int finalSkillLv_Player2 = (finalSkillId_Player2 - 140900000) * 100 + 140900000 + Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.skilllv;
            UpanishadSkillConfig conifg = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(finalSkillLv_Player2);

            finalSkillCdData[1].SkillId = conifg.SkillMainId;
            finalSkillCdData[1].SkillCD = SkillLogic.GetActiveSkillCD(finalSkillCdData[1].SkillId) / 1000f;
        }

	}
	
	void CastSkill(object _Obj) {
		
		// The event payload carries the acting actor's index first and the cast skill id second.
		int skillId = (int)EventData.Second(_Obj);

        int userIdx = (int)EventData.First(_Obj);

        // Team 1 maps to slot 0 and team 2 to slot 1; only the caster's own slot is reset, and
        // only when the cast skill is that slot's final skill.
        for(int idx = 0; idx < finalSkillCdData.Length; idx++) {
            if(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[userIdx]._Team - 1 == idx && skillId == finalSkillCdData[idx].SkillId) {
                finalSkillCdData[idx].SkillCDCount = 0;
            }
        }

        SkillMainConfig config = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillId);
		
		string strAffectUpanishadSkillID = config.AffectUpanishadSkillID;
		// AffectUpanishadSkillID values: empty or "0" means no effect, "1" applies the single
		// DecreaseUpanishadSkillCD value to any final skill, and anything else is a comma list
		// matched item by item.
		if(string.Empty == strAffectUpanishadSkillID || "0" == strAffectUpanishadSkillID) {
			return;
		}
		
		int cdTime = 0;
		bool affectSuccess = false;
		if("1" == strAffectUpanishadSkillID) {
			affectSuccess = true;
			cdTime = Convert.ToInt32(config.DecreaseUpanishadSkillCD);
		}
		else {
			
			string[] skillArray = strAffectUpanishadSkillID.Split(',');
			string[] cdArray = config.DecreaseUpanishadSkillCD.Split(',');

			// Check String Array is right.
			if(skillArray.Length != cdArray.Length) {
				DebugEx.Error("Super Error with SkillArray and CDArray.");
			}

            // The caster's own team's ultimate id is matched.
            bool casterIsTeam2 = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[userIdx]._Team == 2
                && Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo != null;
            // The list is matched as text against the raw final-skill id of the caster's team, not
            // the level-combined id built in InitFinalSkillCDData.
            string finalSkillIdStr = casterIsTeam2
                ? Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.skillidx.ToString()
                : Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId.ToString();
            // The first matching entry decides cdTime.
            for(int idx = 0; idx < skillArray.Length; idx++) {
				if(skillArray[idx] != finalSkillIdStr) {
					
					continue;
				}

				affectSuccess = true;
				cdTime = Convert.ToInt32(cdArray[idx]);
				break;
			}
		}

		if(!affectSuccess) {
			return;
		}

        int useridx = (int)EventData.First(_Obj);
        int team = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[useridx]._Team;
        if(team == 1)
        {
            // A full team 1 slot gets no bonus and no event.
            if (finalSkillCdData[0].SkillCDCount >= finalSkillCdData[0].SkillCD)
            {
                return;
            }

            // cdTime is in milliseconds; for example 1500 adds 1.5 s, so a count of 8 with a
            // SkillCD of 10 becomes 9.5.
            finalSkillCdData[0].SkillCDCount += cdTime / 1000f;
            if (finalSkillCdData[0].SkillCDCount >= finalSkillCdData[0].SkillCD)
            {
                finalSkillCdData[0].SkillCDCount = finalSkillCdData[0].SkillCD;
                EventMG.CombatEvent.PostEvent(CombatEvent.Skill_FinalSkill_SP_FULL, null, null, EventHandleType.InUpdate);
            }
            else
            {
                // The payload uses integer division, so 1500 ms is sent as 1.
                EventMG.CombatEvent.PostEvent(CombatEvent.Skill_ActiveSkill_Affect_SP, cdTime / 1000, null, EventHandleType.InUpdate);
            }
        }
        else if(team == 2)
        {
            // Team 2 is clamped the same way, but no events are posted for it.
            finalSkillCdData[1].SkillCDCount += cdTime / 1000f;
            if (finalSkillCdData[1].SkillCDCount >= finalSkillCdData[1].SkillCD)
            {
                finalSkillCdData[1].SkillCDCount = finalSkillCdData[1].SkillCD;
            }
        }
	}

	void FinalSkillAI() {

		if(null == finalSkillCdData) {
			
			return;
		}
		
		// No slot is auto-cast while the shared public cooldown is running.
		if(Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD > 0) {
			
			return;
		}

        for(int idex = 0; idex < finalSkillCdData.Length; idex++) {
            SkillCDData skillCDData = finalSkillCdData[idex];
            if(skillCDData.SkillId == 0) {
                continue;
            }
            // Auto-casting needs the local player's IsAutoMode flag, even for slot 1, and only
            // happens in Challenge or Arena mode; the count is reset here right after posting the
            // slot index.
            if(skillCDData.SkillCDCount >= skillCDData.SkillCD && Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode) {
                if(Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge
                    || Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arena) {
                    EventMG.CombatEvent.PostEvent(CombatEvent.Skill_Cast_FinalSkill, idex, null, EventHandleType.InUpdate);
                    skillCDData.SkillCDCount = 0;
                }
            }
        }
    }

	void updateFinalSkillCd() {
		if(null == finalSkillCdData) {
			
			return;
		}
		
		if(Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD > 0) {
			// Counts the public cooldown down in seconds and clamps it at 0, which the button's
			// overlay and FinalSkillAI both check.
			Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD -= Time.deltaTime;
			
			if(Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD < 0) {
				Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD = 0;
			}
		}

        for(int idex = 0; idex < finalSkillCdData.Length; idex++) {
            if(finalSkillCdData[idex].SkillId == 0) {
                continue;
            }
            SkillCDData skillCDData = finalSkillCdData[idex];
            // Full slots stay at exactly SkillCD until a cast resets them.
            if(skillCDData.SkillCDCount >= skillCDData.SkillCD) {
                continue;
            }
            skillCDData.SkillCDCount += Time.deltaTime;
            if(skillCDData.SkillCDCount >= skillCDData.SkillCD) {
                skillCDData.SkillCDCount = skillCDData.SkillCD;
                // Only slot 0 posts SP_FULL, which lights up the cast button.
                if(idex == 0) {
                    EventMG.CombatEvent.PostEvent(CombatEvent.Skill_FinalSkill_SP_FULL, null, null, EventHandleType.InUpdate);
                }
            }
        }

	}
	
    /// <summary>
    /// Auto-casting runs before charging, so a slot that fills during this frame is cast on the
    /// next frame.
    /// </summary>
    void Update() {
        FinalSkillAI();

        updateFinalSkillCd();
    }
}
