/// <summary>
/// 英雄类型
/// </summary>
public enum HeroType
{
    //战神
    //法神
    //惊门使
    //蜜使
    ZS = 100100001,
    /// <summary>
    /// Values are hero config IDs used as numeric IDs.
    /// </summary>
    FS = 100100002,
    GJS = 100100003,
    MS = 100100004
};
