/// <summary>
/// 关卡难度等级类型
/// </summary>
public enum LevelDifficultType
{
    /// <summary>
    /// None is -1 so that 0 stays free for Normal.
    /// </summary>
    None = -1,
    Normal = 0,//普通
    Elite = 1,//精英
    Legend = 2,//传奇
}
