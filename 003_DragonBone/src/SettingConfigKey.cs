/// <summary>
/// Keys of the Setting table read by the skills.
/// </summary>
public static class SettingConfigKey
{
    public const string WaveDirectory = "WaveDirectory";
    public const string CritSoundName = "CritSoundName";
    public const string MutiplySkillInterval = "MutiplySkillInterval";
}
