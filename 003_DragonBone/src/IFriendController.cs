/*
 * Declares the friend operations a controller offers. Adding and deleting report success through a
 * parameterless FriendAddSuccessCallBack. Searching by name and recommending return their result
 * as a SimpleRole_List through SearchFriendByNameCallBack. The other methods take a player or
 * award id, or nothing, and return void.
 */
using Cmd;



public interface IFriendController
{
    /// <summary>
    /// 通过id添加好友
    /// </summary>
    void AddNewFriend (int uid,FriendAddSuccessCallBack callback);

    /// <summary>
    /// 通过简单属性SimpleRole添加好友
    /// </summary>
    void AddNewFriend(SimpleRole friendInfor,FriendAddSuccessCallBack callback);
	void RefreshFriendList ();
   
    /// <summary>
    /// 根据玩家姓名搜索玩家
    /// </summary>
    void SearchFriendByName(string name, SearchFriendByNameCallBack callback);

    /// <summary>
    /// 根据玩家的等级，推荐100以内的玩家
    /// </summary>
    void RecommendFriend(SearchFriendByNameCallBack callback);
	void DeleteFriend (int uid,FriendAddSuccessCallBack callback);
	void PrepareFriendChallange (int challangeFriendId);//判断次数
	void PraiseFriend (int uid);
    
	void GetPraisedReward (int awardId);
	void LoadFriendLog ();
	void RefreshBePraisedRewardList();
}
