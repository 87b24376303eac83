/// <summary>
/// 游戏UI特效类型
/// </summary>
public enum UIEffectType
{
    /// <summary>
    /// None is 0, meaning no effect.
    /// </summary>
    None = 0,//无
    SwitchIn,//左移切换植入
    SwitchOut,//右移切换剔除
    PopOut,//出现弹出
}
