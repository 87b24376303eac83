/// <summary>
/// 添加好友成功后回调
/// </summary>
public delegate void FriendAddSuccessCallBack();
