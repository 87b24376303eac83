/// <summary>
/// 签到状态枚举
/// </summary>
public enum SignState
{
    /// <summary>
    /// CannotSigned is 0, the default.
    /// </summary>
    CannotSigned = 0,                   //不可签到
    HasSigned,                     //已签到
    CanSigned,                     //可签到
    SupplementSigned,            //可补签
}
