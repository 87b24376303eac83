using Cmd;



/// <summary>
/// 根据玩家姓名搜索玩家回调,根据等级,推荐100以内玩家的回调
/// </summary>
public delegate void SearchFriendByNameCallBack (SimpleRole_List roleInfor);
