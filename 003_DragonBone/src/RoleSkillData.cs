/// <summary>
/// One skill of a role: the skill id and its display data from the SkillMain table.
/// </summary>
public class RoleSkillData
{
    public int SkillId;
    public string SkillIconName;
    public string SkillIconAtlas;
    public string SkillName;
    public string SkillDesc;

    public RoleSkillData()
    {
    }

    public RoleSkillData(int skillId)
    {
        SkillId = skillId;
        SkillMainConfig config = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillId);
        if (config == null)
            return;

        SkillIconName = config.SkillIconName;
        SkillIconAtlas = config.SkillIconAtlas;
        SkillName = config.Name;
        SkillDesc = config.Describe;
    }
}
