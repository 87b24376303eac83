/*
 * Drives the friend feature by sending requests to the main server through NetMG and reacting to
 * replies that NotificationMG broadcasts as events. Each request stores its callback or target in
 * a field, and the matching handler reads it later. Only one pending add, delete, search or
 * recommend is tracked at a time, because a new call overwrites the field. Friend state lives in
 * DataCenter's friend data: the list handler fills it, and the add and delete handlers patch it. A
 * friend challenge runs as a chain of request and reply steps that ends in a broadcast to start
 * the level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;
using Net;
using System.Net.Sockets;

/// <summary>
/// 好友系统数据控制器
/// </summary>
public class FriendControllerMG : IFriendController {

	//搜索朋友的回调方法
	private SearchFriendByNameCallBack _searchFriendByNameCallBack;
	//推荐朋友的回调方法
	private SearchFriendByNameCallBack _searchRecommandFriendCallBack;
	//添加朋友成功的回调方法
	private FriendAddSuccessCallBack _friendAddSuccess;
	
	//记录当前添加的friend
	private SimpleRole _currentAddFriend;
	//当前挑战的好友id
	private int _currentChallangeFriendId;
	//当前删除的好友id
	private int _currentDelFriendID;

	//获取了好友数据
	private bool _finishGetFriend;

	/// <summary>
	/// 初始化设置
	/// </summary>
	public static FriendControllerMG Initialize()
	{
		// Use this rather than the constructor. Only here are the event handlers subscribed, and
		// without them the controller never sees server replies.
		FriendControllerMG contorller = new FriendControllerMG();
		contorller.SetEventListener();
		return contorller;
	}
	
	/// <summary>
	/// 注册管理器需要监听的事件
	/// </summary>
	private void SetEventListener()
    {
		// Each event maps to one handler below. The list, search and recommend events carry the
		// decoded message, while the refresh, add and delete events carry nothing.
		Singleton<NotificationMG>.Ins.AddListener<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List,OnRecieveFriendList);
		Singleton<NotificationMG>.Ins.AddListener<SimpleRole_List>(AllEvent.Friend_Recieve_New_Friend,OnRecieveNewFriendInfor);
		// A broadcast of Friend_Refresh_Friend_List from anywhere re-requests the list from the
		// server.
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Refresh_Friend_List, RefreshFriendList);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Add_Success, OnFriendAddSuccess);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Del_Success, OnFriendDelSuccess);
		Singleton<NotificationMG>.Ins.AddListener<SimpleRole_List>(AllEvent.Friend_Recieve_Recommend_Friend, OnRecieveRecommandFriendList);
	}
	
	/// <summary>
	/// 添加好友
	/// </summary>
	public void AddNewFriend(int uid, FriendAddSuccessCallBack callback)
	{

		// Refuses the add when the stored friend count has reached the VIP cap. With a cap of 20
		// and 20 friends stored, an alert is shown and no request is sent.
		if(Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count >=
		   Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.MaxNumOfFriends)){
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal,MsgAlertType.kNone,
			                                             new CombatEventData(210100060),null,null);
			return;
		}
			 
		ChatProtocol.RoleUid_Request request = new ChatProtocol.RoleUid_Request();
		request.uid = uid;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ADD_FRIEND,request);
		
		// Only the uid is known here, so no pending friend is stored. OnFriendAddSuccess then
		// falls back to reloading the whole list.
		_currentAddFriend = null;
		_friendAddSuccess = callback;
	}

	public void AddNewFriend(SimpleRole friendInfor, FriendAddSuccessCallBack callback){
		if(Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count >=
		   Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.MaxNumOfFriends)){

			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal,MsgAlertType.kNone,
			                                             new CombatEventData(210100060),null,null);
			return;
		}
		
		ChatProtocol.RoleUid_Request request = new ChatProtocol.RoleUid_Request();
		request.uid = friendInfor.uid;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ADD_FRIEND,request);
		
		// Kept so the success handler can insert this exact record locally instead of reloading
		// the list.
		_currentAddFriend = friendInfor;
		_friendAddSuccess = callback;
	}

	/// <summary>
	/// 删除好友
	/// </summary>
	public void DeleteFriend(int uid, FriendAddSuccessCallBack callback)
	{
		
		ChatProtocol.RoleUid_Request request = new ChatProtocol.RoleUid_Request();
		request.uid = uid;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_DEL_FRIEND,request);
		
		// Remembered so OnFriendDelSuccess can drop the entry from the local table. A value of 0
		// means no delete is pending.
		_currentDelFriendID = uid;
		// _friendAddSuccess is shared by add and delete, so a later call replaces the callback of
		// any request still awaiting its reply.
		_friendAddSuccess = callback;
	}
	
	/// <summary>
	/// 刷新好友列表
	/// </summary>
	public void RefreshFriendList()
	{
		// The reply arrives as Friend_Recieve_Friend_List and is handled by OnRecieveFriendList.
		Count_Request request = new Count_Request();
	    BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_FRIEND,request);
	}
	
	/// <summary>
	/// 通过名字查找好友
	/// </summary>
	public void SearchFriendByName(string name,SearchFriendByNameCallBack callback)
	{

		// The name search reuses CreateRole_Request only for its name field. Results come back
		// through OnRecieveNewFriendInfor.
		CreateRole_Request request = new CreateRole_Request();
		request.name = name;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_FIND_ROLE, request);
		_searchFriendByNameCallBack = callback;
	}
	
	/// <summary>
	/// 推荐好友
	/// </summary>
	public void RecommendFriend(SearchFriendByNameCallBack callback)
	{
		// Sent with no body. The reply is routed to OnRecieveRecommandFriendList.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_SEEK_ROLE, null);
		_searchRecommandFriendCallBack = callback;
	}
	
	/// <summary>
	/// 准备与好友的战斗
	/// </summary>
	public void PrepareFriendChallange(int challangeFriendId)
	{
		// Stored because later steps of the challenge chain read the target from this field rather
		// than from parameters.
		_currentChallangeFriendId = challangeFriendId;
		getFriendChallangeOutFightTeam();
	}

	/// <summary>
	/// 赞好友
	/// </summary>
	public void PraiseFriend(int uid)
	{
		// Checks run in order. First, having no praises left shows an alert. Then the gold cost
		// from the FriendPraiseCost setting is checked, and that check pops its own box when gold
		// is short, so this method just returns.
		if(Singleton<DataCenter>.Ins.m_FriendData.LeftPraiseTimes() <=0){
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal,MsgAlertType.kNone,
			                                             new CombatEventData(210100125),null,null);
			return;
		}

		if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD,
		                                                                               Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseCost").Value,true) == false){
			return;
		}

		Praise_Request request = new Praise_Request();
		request.uid = uid;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_ROLE_PRAISE, request);
	
	}

	/// <summary>
	/// 领取被赞奖励
	/// </summary>
	public void GetPraisedReward(int awardId)
	{
		RecvPraiseReward_Request request = new RecvPraiseReward_Request();
		request.reward_idx = awardId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_RECV_PRAISE_REWARD, request);
		
	}

	/// <summary>
	/// 好友留言留言
	/// </summary>
	public void LoadFriendLog()
	{
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIEND_LOG, null);
	}

	/// <summary>
	/// 刷新被赞奖励列表
	/// </summary>
	public void RefreshBePraisedRewardList()
	{
		// Unlike PraiseFriend, the token check uses the variant without a pop box, so a shortfall
		// returns silently.
		if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNot(ResourceType.TOKEN,
		                                                                               Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseRefresh").Value) == false){
			return;
		}
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_REFRESH_PRAISE_REWARD, null);
	}

	//收到了查找好友的信息
	private void OnRecieveNewFriendInfor(SimpleRole_List roleInfor)
	{
		// A reply that arrives before any search has been made is ignored. The callback stays set,
		// so later replies reuse it.
		if(_searchFriendByNameCallBack == null){
			return;
		}
		_searchFriendByNameCallBack(roleInfor);
	}

	//收到好友列表
	private void OnRecieveFriendList(RoleFriendInfo friendInfo)
	{	
		// 添加好友信息
		if(friendInfo.friends != null){	
			// Merges rather than replaces. Uids already in the table keep their old record, and
			// friends missing from this reply are not removed.
			foreach(SimpleRole role in friendInfo.friends.list){
				if(!Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(role.uid)){
                	Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Add(role.uid, role);
				}
			}
		}	
		MercenaryHeadConfig mercenaryHead = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(1);
		Singleton<DataCenter>.Ins.m_FriendData.m_praiseCount = friendInfo.praise_count;
		Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount = friendInfo.bepraise_count;
		Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends = friendInfo.praised_friend;
		Singleton<DataCenter>.Ins.m_FriendData.m_PraisedRewardList = friendInfo.drop_list;
		Singleton<DataCenter>.Ins.m_FriendData.m_ReceivedAwardList = friendInfo.received_praise_reward_list;
		// Remaining cooldown is the configured length minus the time since the last friend fight.
		// With FriendFightCD 600, current time 1000 and friend_pvp_cdtime 700, the result is 600 -
		// 300 = 300. It goes negative once more time than the setting has passed.
		Singleton<DataCenter>.Ins.m_FriendData.m_ChallangeCD = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightCD").Value
																										- (TimeMG.Instance().getCurrentTime() - friendInfo.friend_pvp_cdtime) ;
		Singleton<DataCenter>.Ins.m_FriendData.startFriendChallangeCD();
		_finishGetFriend = true;
		// Broadcast only after every field is written, so listeners see complete data.
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Friend_List_Success);
	}

	//收到推荐好友列表
	private void OnRecieveRecommandFriendList(SimpleRole_List roleList)
	{
		if(_searchRecommandFriendCallBack == null){
			return;
		}
		_searchRecommandFriendCallBack(roleList);
	}

	//好友添加成功
	private void OnFriendAddSuccess()
	{
		// With a stored SimpleRole, the entry is added locally and AddFriends is posted only if
		// the uid was new. An add started from a bare uid has no record, so the list is fetched
		// again instead.
		if(_currentAddFriend != null){
			if(!Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(_currentAddFriend.uid)){
				Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Add(_currentAddFriend.uid, _currentAddFriend);
				//监听了好友添加事件
				EventMG.GameEvent.PostEvent(GameEventType.AddFriends);
			}
			_currentAddFriend = null;
		}else{
			_finishGetFriend = false;
			RefreshFriendList();
		}
		
		// The alert and callback run on both paths, in the uid path before the reloaded list has
		// arrived.
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal,MsgAlertType.kNone,
		                                             new CombatEventData(210100015),null,null);
		
		if(_friendAddSuccess != null)
			_friendAddSuccess();
	}

	/// <summary>
	/// 好友删除成功
	/// </summary>
	private void OnFriendDelSuccess()
	{
		// Skipped when no delete is pending. The id is reset, so a repeated success event changes
		// nothing.
		if(_currentDelFriendID != 0){
			if(Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(_currentDelFriendID)){
				Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Remove(_currentDelFriendID);
			}
		    _currentDelFriendID = 0;
		}
		if(_friendAddSuccess != null)
			_friendAddSuccess();
	}

	/// <summary>
	/// 准备战斗 获取对方的出战队伍英雄
	/// </summary>
	private void getFriendChallangeOutFightTeam()
	{
		// Starts the challenge chain: own offensive team, then the friend's role info, then the
		// friend's team, then the queue editor, then item data, then the enter request.
		MoreMessageSpin.Ins.Show();
		// The first three replies all arrive on Friend_Get_Challange_Team. Each handler removes
		// itself before the next step subscribes, so only one step reacts to each reply.
		Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team,getFriendChallangeOutFightTeamResponse);
		GetTeam_Request request = new GetTeam_Request();
		// Uses the local player's id, not the friend's.
		request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
		request.type = TeamType.Offensive;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GET_TEAM,request);

	}

	private void getFriendChallangeOutFightTeamResponse(object _Obj)
	{
		Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team,getFriendChallangeOutFightTeamResponse);
		// The reply content is not read, so any reply moves the chain on.
		getEnemyRoleInfo();
	}

	/// <summary>
	/// 获取对方简单布队数据
	/// </summary>
	private void getEnemyRoleInfo()
	{
		Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team,getFriendChallangeEnemyRoleInfoSuccess);
		RoleList_Request request = new RoleList_Request();
		request.uids.Add(_currentChallangeFriendId);
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GET_ROLES,request);
	}

	private void getFriendChallangeEnemyRoleInfoSuccess(object _Obj)
	{
		Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team,getFriendChallangeEnemyRoleInfoSuccess);
		// A non-zero first element is an error code, and the chain then stops with no further
		// request.
		ushort _FuncID     = (ushort)EventData.First(_Obj);

		if (_FuncID > 0)     return;    //cmd 报错处理
		Byte[] _session     = (Byte[])EventData.Second(_Obj);
		Byte[] _body        = (Byte[])EventData.Third(_Obj);


		if(_session != null)
		{	
			RoleInfo_List roleInfoList = ProtoBuf.SerializerFunc.Deserialize<RoleInfo_List>(_session);
			// Only the first role in the reply is kept. getEnemyTeamInfoSuccess later reads its
			// name from the expedition data.
			foreach(Cmd.SimpleRoleInfo role in roleInfoList.list)
			{
				Singleton<DataCenter>.Ins.m_YuanzhengData.m_SimpleRoleInfo = role;
				break;
			}
			getEnemyTeamInfo();
		}
	}
	/// <summary> 
	/// 获取敌人战队信息
	/// </summary>
	private void getEnemyTeamInfo()
	{
		Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team,getEnemyTeamInfoSuccess);
		GetTeam_Request teamRequest = new GetTeam_Request();
		teamRequest.uid = _currentChallangeFriendId;
		teamRequest.type = TeamType.Friend;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TEAM_HEROS, teamRequest);
	}

	private void getEnemyTeamInfoSuccess(object _Obj)
	{
		Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team,getEnemyTeamInfoSuccess);
		// The spinner is hidden before the error check, so it closes whether or not the reply
		// succeeded.
		MoreMessageSpin.Ins.Hide();
		ushort _FuncID          = (ushort)EventData.First(_Obj);
		if (_FuncID > 0)     return;    //cmd 报错处理
		Byte[] _session     = (Byte[])EventData.Second(_Obj);
		Byte[] _body        = (Byte[])EventData.Third(_Obj);

		
		if(_session != null)
		{	
			// The hero list comes from the session bytes. The body carries a uid, which becomes
			// the enemy PlayerId.
			RoleUid_Request uidRequest 	= ProtoBuf.SerializerFunc.Deserialize<RoleUid_Request>(_body);
			HeroList_Response resp 		= ProtoBuf.SerializerFunc.Deserialize<HeroList_Response>(_session);	


			PlayerData enemyPlayer = new PlayerData();
			HeroIdxList_Request heroIdxListRequest = new HeroIdxList_Request();
			
			enemyPlayer.PlayerId = uidRequest.uid;
			// The role name arrives as bytes and is decoded with the platform default encoding.
			enemyPlayer.PlayerName = System.Text.Encoding.Default.GetString(Singleton<DataCenter>.Ins.m_YuanzhengData.m_SimpleRoleInfo.rolename);

			foreach(Hero_Response hero in resp.list)
			{
				// Null entries in the hero list are skipped.
				if(hero == null)
				{
					continue;
				}
				// Each hero is rebuilt locally from its template id and level. Quality, evolve
				// stars and four talent skill slots are then applied from the reply.
				RoleData role = RoleDataMG.GetRoleDataForPlayer(hero.herotid, hero.herolv);
				role._Level = hero.herolv;
				role._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(hero.herotid).ImageIcon;
				role.heroID = hero.herotid;
				role.SetQuality(hero.quality,true);
				role.expQuality = hero.qualexp;
				role.SetEvoloveStar(hero.advlv);

				//设置魂技数据
				role._skillDatas.SetTalentSkillLevel(hero.tid_1,hero.lev_1);
				role._skillDatas.SetTalentSkillLevel(hero.tid_2,hero.lev_2);
				role._skillDatas.SetTalentSkillLevel(hero.tid_3,hero.lev_3);
				role._skillDatas.SetTalentSkillLevel(hero.tid_4,hero.lev_4);
				enemyPlayer.choosedRole.Add(role);
				
				// Pairs the enemy uid with each hero's template id, so getEnemyItemsInfo can ask
				// for that hero's items.
				HeroIdx_Request heroIdxRequest = new HeroIdx_Request();
				heroIdxRequest.uid = enemyPlayer.PlayerId;
				heroIdxRequest.herotid = hero.herotid;
				heroIdxListRequest.list.Add(heroIdxRequest);
			}
			// Both results go into DataCenter, where the queue editor and getEnemyItemsInfo can
			// reach them.
			Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer = enemyPlayer;
			Singleton<DataCenter>.Ins.m_FriendData.mHeroIdxList_Request = heroIdxListRequest;
			
			
			GameObject gameObj = UiFactory.Ins.ShowModalUI(UiPrefabName.EditYuanzhengRoleQueue,false,UIEffectType.None);		
			EditYuanzhengRoleQueue editYuanzhengRoleQueue = gameObj.GetComponent<EditYuanzhengRoleQueue>();
			// The chain resumes only when the queue editor invokes this callback.
			editYuanzhengRoleQueue.mCallback = getEnemyItemsInfo;
			
		}
	}


	private void getEnemyItemsInfo()
	{
		HeroIdxList_Request heroIdxListRequest = Singleton<DataCenter>.Ins.m_FriendData.mHeroIdxList_Request;
		MoreMessageSpin.Ins.Show();
		// Item replies come on Friend_Challange_Prepare, not on the event used by the earlier
		// steps.
		Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.Friend_Challange_Prepare,getEnemyItemsInfoSuccess);
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ARENA_ITEMS,heroIdxListRequest);
		
	}
	
	private void getEnemyItemsInfoSuccess(object _Obj)
	{
		MoreMessageSpin.Ins.Hide();
		Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.Friend_Challange_Prepare,getEnemyItemsInfoSuccess);
		ushort _FuncID      = (ushort)EventData.First(_Obj);
		
		if (_FuncID > 0)     return;
		
		Byte[] _session     = (Byte[])EventData.Second(_Obj);
		Byte[] _body        = (Byte[])EventData.Third(_Obj);
		
		if(_session != null)
		{
			ItemList_Response listResp = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_session);
			// Equips the heroes in DataCenter's enemyPlayer list. Each item goes to every hero
			// whose heroID equals its herotid, and then equipment and attributes are computed from
			// the filled list.
			foreach(RoleData hero in Singleton<DataCenter>.Ins.enemyPlayer.choosedRole)
			{
				// 分配装备
				// 武器防具
				foreach(ItemData_Response item in listResp.list)
				{
					if(hero.heroID == item.herotid)
					{
						(hero.equipList).list.Add(item);
					}
				}
				Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(hero, hero.equipList);
				hero.CalculateHeroAttribute(hero.equipList);
			}
			// The target is the uid stored by PrepareFriendChallange.
			sendEnterFriendChallangeRequest(_currentChallangeFriendId);
		}
	}
	

	/// <summary>
	/// 发送好友副本进入请求
	/// </summary>
	/// <param name="enemyPlayerId">对方玩家ID</param>
	private void sendEnterFriendChallangeRequest(int enemyPlayerId)
	{
		// This reply uses a protocol-level handler rather than a NotificationMG event, and the
		// handler is removed on the first reply.
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_FRIEND_PVP_ENTER, sendEnterFriendChallangeResponse);

		FriendPvPEnter_Request req = new FriendPvPEnter_Request ();
		req.targetuid = enemyPlayerId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_FRIEND_PVP_ENTER,req);
	}
	
	/// <summary>
	/// 接受到副本请求进入请求
	/// </summary>
	/// <param name="_Data">_ Data.</param>
	private void sendEnterFriendChallangeResponse(object _Data)
	{
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_FRIEND_PVP_ENTER, sendEnterFriendChallangeResponse);

		var _FuncId 	    = 	(ushort)EventData.First( _Data );

		// Only a zero status enters the level. Any error ends the chain without a message.
		if(_FuncId == 0)
		{
			EnterLevel();
		}
	}
	
	/// <summary>
	/// 进入关卡
	/// </summary>
	private void EnterLevel()
	{
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Friend_Challange_Start,130021001);
	}
}            
