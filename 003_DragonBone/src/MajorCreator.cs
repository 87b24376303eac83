/*
 * Builds the player's major actor on top of PlayerCreator. The created data is marked as Major and
 * set to team 1. When combat data reports that the special skill CD starts, the first skill CD
 * entry gets the PVPSkillDelay setting. The GameObject is then tagged Player and named with its
 * ID.
 */
using UnityEngine;

public class MajorCreator : PlayerCreator
{
    protected override ActorData CreateStep1_1_CreateData(object _Data)
    {
        ActorData actorData = base.CreateStep1_1_CreateData(_Data);

        actorData._Mark._ActorType = ActorType.Major;
        actorData._Team = 1;
        
        setSpecialStartSkill(actorData);

        return actorData;
    }

    protected override void CreateStep4_InitData(Vector3 _vPos)
    {
        base.CreateStep4_InitData(_vPos);

        m_Ins.gameObject.tag = "Player";
        m_Ins.gameObject.name = "Major" + m_iID;
    }

    private void setSpecialStartSkill(ActorData _actorData)
    {
        // Parsed before the condition, so a non-numeric setting throws even when it would not be
        // used.
        float time = float.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PVPSkillDelay").Value);
        if (Singleton<DataCenter>.Ins.m_CombatData.isSpecialSkillCDStart())
        {
            foreach (var item in _actorData._SkillCDList)
            {
                item.skillStartCD = time;
                // The break limits the change to the first entry of _SkillCDList; an empty list
                // leaves everything unchanged.
                break;
            }
        }
    }
}
