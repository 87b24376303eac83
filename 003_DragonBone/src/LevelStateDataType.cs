/// <summary>
/// 关卡状态的数据全集枚举
/// </summary>
public enum LevelStateDataType
{
    /// <summary>
    /// 该类型由ConfigLevel表明，获取关卡编辑的数据
    /// </summary>
    LEVELSTATETYPE_CONIFG = 0,
    /// <summary>
    /// 该类型需要获取自己英雄数据，并且形成按钮进行响应
    /// </summary>
    LEVELSTATETYPE_SELFMYPLAYER,
    /// <summary>
    /// 当启动该类型阶段时，会随机请求一个新手
    /// </summary>
    LEVELSTATETYPE_OTHERPLAYER,
    /// <summary>
    /// 关卡编辑扩充，XML类型数据
    /// </summary>
    LEVELSTATETYPE_XML,
    /// <summary>
    /// 新手 or 非新手
    /// </summary>
    LEVELSTATETYPE_ISTUTO,
    /// <summary>
    /// 模式：闯关和无尽，两种配置表
    /// </summary>
    LEVELSTATETYPE_MODE
}
