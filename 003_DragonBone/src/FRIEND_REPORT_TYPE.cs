/// <summary>
/// 好友动态枚举值
/// </summary>
public enum FRIEND_REPORT_TYPE
{
    /// <summary>
    /// 添加好友
    /// </summary>
    FRIEND_MSG_TYPE_ADD_FRIEND = 1,
    /// <summary>
    /// 切磋
    /// </summary>  
    FRIEND_MSG_TYPE_PVP = 2,
    /// <summary>
    /// 点赞
    /// </summary>
    FRIEND_MSG_TYPE_PRAISE = 3,
}
