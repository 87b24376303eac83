using System.Collections.Generic;

/// <summary>
/// The skills of a role: talents (keyed by talent config id), the active skills they give (keyed by
/// skill id), the active skills enabled for combat and the skills that equipment brings.
/// </summary>
public class RoleSkillDatas
{
    private Dictionary<int, RoleTalentSkillData> m_TalentSkills = new Dictionary<int, RoleTalentSkillData>();
    private Dictionary<int, RoleSkillData> m_ActiveSkills = new Dictionary<int, RoleSkillData>();
    private List<RoleSkillData> m_EnabledActiveSkills = new List<RoleSkillData>();
    private List<RoleSkillData> m_EquipSkills = new List<RoleSkillData>();

    public RoleSkillDatas()
    {
    }

    /// <summary>
    /// The talents of an actor: those that give a skill of its ActorSkill row (ActorCommon.SkillID),
    /// whose entries are SkillMain ids.
    /// </summary>
    public static Dictionary<int, TalentSkillConfig> GetTalentSkillsByActorConfigId(int actorConfigId)
    {
        Dictionary<int, TalentSkillConfig> talents = new Dictionary<int, TalentSkillConfig>();
        ActorCommonConfig common = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorConfigId);
        if (common == null || common.SkillID == 0)
            return talents;

        ActorSkillConfig skills = Singleton<ConfigMG>.Ins.m_ActorSkillTable.GetConfigByKey(common.SkillID);
        if (skills == null)
            return talents;

        int[] ids = new int[] { skills.Skill1ID, skills.Skill2ID, skills.Skill3ID, skills.Skill4ID, skills.Skill5ID,
            skills.Skill6ID, skills.Skill7ID, skills.Skill8ID, skills.Skill9ID, skills.Skill10ID, skills.Skill11ID };
        Dictionary<int, TalentSkillConfig> table = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfig();
        foreach (int id in ids)
        {
            if (id == 0 || talents.ContainsKey(id))
                continue;
            foreach (KeyValuePair<int, TalentSkillConfig> kv in table)
            {
                if (kv.Value.Skill == id && !talents.ContainsKey(kv.Key))
                {
                    talents.Add(kv.Key, kv.Value);
                    break;
                }
            }
        }
        return talents;
    }

    public Dictionary<int, RoleTalentSkillData> GetAllTalentSkills()
    {
        return m_TalentSkills;
    }

    public Dictionary<int, RoleSkillData> GetAllActiveSkills()
    {
        return m_ActiveSkills;
    }

    public List<RoleSkillData> GetEnabledActiveSkills()
    {
        return m_EnabledActiveSkills;
    }

    public List<RoleSkillData> GetAllEnabledSkills()
    {
        List<RoleSkillData> all = new List<RoleSkillData>(m_EnabledActiveSkills);
        all.AddRange(m_EquipSkills);
        return all;
    }

    public void AddEnabledActiveSkill(RoleSkillData skill)
    {
        if (!m_ActiveSkills.ContainsKey(skill.SkillId))
            m_ActiveSkills.Add(skill.SkillId, skill);
        if (!m_EnabledActiveSkills.Contains(skill))
            m_EnabledActiveSkills.Add(skill);
    }

    /// <summary>
    /// The equipment skill replaces the previous one; an empty RoleSkillData (id 0) takes it off.
    /// </summary>
    public void AddEquipSkill(RoleSkillData skill)
    {
        m_EquipSkills.Clear();
        if (skill != null && skill.SkillId != 0)
            m_EquipSkills.Add(skill);
    }

    /// <summary>
    /// Sets a talent's level; a talent of level 1 or more enables the active skill it gives.
    /// </summary>
    public void SetTalentSkillLevel(int configId, int level)
    {
        if (configId == 0)
            return;

        RoleTalentSkillData talent;
        if (!m_TalentSkills.TryGetValue(configId, out talent))
        {
            talent = new RoleTalentSkillData(configId, level);
            if (talent.TalentSkillConfigData == null)
                return;
            m_TalentSkills.Add(configId, talent);
        }
        talent.CurrentLevel = level;

        int skillId = talent.TalentSkillConfigData.Skill;
        if (skillId == 0)
            return;
        RoleSkillData skill;
        if (!m_ActiveSkills.TryGetValue(skillId, out skill))
        {
            skill = new RoleSkillData(skillId);
            m_ActiveSkills.Add(skillId, skill);
        }
        if (level > 0 && !m_EnabledActiveSkills.Contains(skill))
            m_EnabledActiveSkills.Add(skill);
        else if (level <= 0)
            m_EnabledActiveSkills.Remove(skill);
    }

    public void UpgradeTalentSkillLevel(int configId)
    {
        RoleTalentSkillData talent;
        int level = m_TalentSkills.TryGetValue(configId, out talent) ? talent.CurrentLevel : 0;
        SetTalentSkillLevel(configId, level + 1);
    }

    public void UpgradeTalentSkillLevelToLevel(int configId, int level)
    {
        SetTalentSkillLevel(configId, level);
    }

    /// <summary>
    /// After a class transfer the talents are new configs in the same slots; each keeps the level
    /// of the talent in its slot.
    /// </summary>
    public void ChangeTalentSkillConfig(int[] configIds)
    {
        List<RoleTalentSkillData> old = new List<RoleTalentSkillData>(m_TalentSkills.Values);
        m_TalentSkills.Clear();
        m_ActiveSkills.Clear();
        m_EnabledActiveSkills.Clear();
        for (int i = 0; i < configIds.Length; ++i)
        {
            SetTalentSkillLevel(configIds[i], i < old.Count ? old[i].CurrentLevel : 0);
        }
    }
}
