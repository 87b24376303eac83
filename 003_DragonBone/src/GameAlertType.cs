/// <summary>
/// Popbox制式
/// </summary>
public enum GameAlertType
{
    /// <summary>
    /// 无任何弹窗
    /// </summary>
    kNone,
    /// <summary>
    /// 单一弹窗
    /// </summary>
    kPopNormal,
    /// <summary>
    /// 消息弹窗
    /// </summary>
    kPopWithCombatEventData,
    /// <summary>
    /// 战斗弹窗
    /// </summary>
    kPopCombatUI,
    /// <summary>
    /// 成就获得弹窗
    /// </summary>
    kPopAchieveBox,
    /// <summary>
    /// 物品获得弹窗
    /// </summary>
    kPopObtainedBox,
    /// <summary>
    /// 战力改变弹窗
    /// </summary>
    kPopFightChangedBox,
    /// <summary>
    /// 其他弹窗
    /// </summary>
    kPopOther
};
