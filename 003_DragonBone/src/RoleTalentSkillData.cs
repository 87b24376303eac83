/// <summary>
/// One talent of a hero: its TalentSkill config and the level reached.
/// </summary>
public class RoleTalentSkillData
{
    public int ConfigId;
    public int CurrentLevel;
    public TalentSkillConfig TalentSkillConfigData;

    public RoleTalentSkillData(int configId, int level)
    {
        ConfigId = configId;
        CurrentLevel = level;
        TalentSkillConfigData = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(configId);
    }
}
