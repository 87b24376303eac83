/// <summary>
/// 获取星数奖励结果回调，Cmd.ItemList_Response为开房间时服务器成功返回的结果
/// </summary>
public delegate void GetStarRewardResultCallBack(Cmd.ItemList_Response rewardItems);
