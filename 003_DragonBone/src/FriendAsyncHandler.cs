/*
 * Handles server responses to friend, praise, friend PvP, team, gem, hero hire, item, order and
 * mine requests, with one IBaseMsgHandler class per response. Each HandleMsg gets the server error
 * code, the reply payload and, optionally, the bytes of the original request. A handler first
 * branches on the error code. It then deserializes the payload with SerializerFunc into a Cmd
 * message and passes the result on: by NotificationMG broadcasts, by writes into DataCenter, by
 * award or alert popups, or by a follow-up request through NetMG. Several handlers also
 * deserialize the request bytes to recover fields the reply lacks, such as a uid, a reward index
 * or a template index. CP_TEAM_HEROS_Handler keeps a static flag that setMark arms for the next
 * response.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

using System.Net.Sockets;
using System.Text;


/// <summary>
/// Handles the reply to a role lookup. A successful payload becomes a SimpleRole_List event, and
/// error 1051 is the only error that shows anything to the player.
/// </summary>
public class CP_FIND_ROLE_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_FIND_ROLE_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Any nonzero code ends handling here. Codes other than 1051 are dropped without an alert
        // or a log entry.
        if (_usErrorcode != 0)
        {
            if (_usErrorcode == 1051)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)LocalId.kMainFriendAddNotExit),
                                                            null);
            }

            return;
        }

        if (_MsgBuffer == null)
            return;

        // Listeners of Friend_Recieve_New_Friend receive the deserialized list as the event
        // argument. A success reply with no payload broadcasts nothing.
        Cmd.SimpleRole_List _list = SerializerFunc.Deserialize<Cmd.SimpleRole_List>(_MsgBuffer);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_New_Friend, _list);
    }
    #endregion
}


/// <summary>
/// Handles the reply to a role search and broadcasts the results as recommended friends. Both an
/// empty success reply and error 1051 show the same kReciverMessage alert to the player.
/// </summary>
public class CP_SEEK_ROLE_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_SEEK_ROLE_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            // A zero code with no payload is treated like error 1051, so the player sees the same
            // alert as in that error branch.
            if (_MsgBuffer == null)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)LocalId.kReciverMessage),
                        null);

                return;
            }

            Cmd.SimpleRole_List _list = SerializerFunc.Deserialize<Cmd.SimpleRole_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Recommend_Friend, _list);

        }
        else if (_usErrorcode == 1051)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)LocalId.kReciverMessage),
                        null);
        }
        else
        {
            // Error codes other than 1051 only reach the log. No popup is shown.
            Debug.LogError("CP_SEEK_ROLE_Handler server return error: " + _usErrorcode);
        }
    }
    #endregion
}


/// <summary>
/// Loads friend energy data. On an error code or an empty payload it returns without a broadcast or
/// a log entry.
/// </summary>
public class CP_LOAD_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_LOAD_FRIENDSENERGY_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }

        if (_MsgBuffer == null)
            return;

        Cmd.FriendEnergyData _energy = SerializerFunc.Deserialize<Cmd.FriendEnergyData>(_MsgBuffer);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Friend_Get_Energy_data, _energy);
    }
    #endregion
}

public class CP_GET_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_GET_FRIENDSENERGY_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Success and error 1405 broadcast the same event. The bool argument (true here, false
        // below) is what tells listeners which outcome happened, and both carry a
        // FriendEnergy_Response.
        if (_usErrorcode == 0)
        {
            Cmd.FriendEnergy_Response _energyResponse = SerializerFunc.Deserialize<Cmd.FriendEnergy_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, true, _energyResponse);
        }
        else if (_usErrorcode == 1405)
        {
            // The 1405 branch shows a kEnergyNotEnoughFriend alert before broadcasting. It also
            // still parses the payload, so this error reply carries a response body.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                                                        new CombatEventData((int)LocalId.kEnergyNotEnoughFriend),
                                                        null);

            Cmd.FriendEnergy_Response _energyResponse = SerializerFunc.Deserialize<Cmd.FriendEnergy_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, false, _energyResponse);
        }
        else
        {
            Debug.LogError("CP_GET_FRIENDSENERGY_Handler server return error: " + _usErrorcode);
        }
    }
    #endregion
}

/// <summary>
/// Handles the energy gift claim. A successful reply carries the awarded items, and the award
/// display runs before the gift success event is broadcast.
/// </summary>
public class CP_AWARD_FRIENDSENERGY_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_AWARD_FRIENDSENERGY_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            Debug.LogError("CP_AWARD_FRIENDSENERGY_Handler server return error: " + _usErrorcode);
            return;
        }

        if (_MsgBuffer == null)
            return;

        Cmd.ItemList_Response itemrsp = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);

        // AwardController displays the server item list. Only after that are listeners told that
        // the gift was received.
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(itemrsp);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Get_Energy_Gift_Success);
    }
    #endregion
}


/// <summary>
/// 添加好友
/// </summary>
public class CP_ADD_FRIEND_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    /// <summary>
    /// Confirms that a friend was added. The payload is never read: success broadcasts a bare event
    /// and errors are only logged.
    /// </summary>
    public CP_ADD_FRIEND_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Add_Success);
            return;
        }

        Debug.LogError("Add friend server return error: " + _usErrorcode);
    }
    #endregion
}

/// <summary>
/// Confirms that a friend was deleted. As with adding, only the error code matters and the payload
/// is ignored.
/// </summary>
public class CP_DEL_FRIEND_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_DEL_FRIEND_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Del_Success);
            return;
        }

        Debug.LogError("Delete friend server return error: " + _usErrorcode);
    }
    #endregion
}


/// <summary>
/// Handles a praise reply. The praised role's uid comes from the request bytes, not from the reply,
/// and the reply payload holds the reward items.
/// </summary>
public class CP_ROLE_PRAISE_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_ROLE_PRAISE_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            // _MsgSend is read back as a plain int, so the praise request body must have been
            // serialized as that uid alone.
            int uid = SerializerFunc.Deserialize<int>(_MsgSend);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Praise_Success, uid);
            // The success event goes out with the uid before the reward popup is shown.
            Cmd.ItemList_Response itemrsp = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(itemrsp);
            return;
        }

        DebugEx.Error("CP_ROLE_PRAISE_Handler" + _usErrorcode);
    }

    #endregion
}

/// <summary>
/// Loads the friend log list. Success requires both a zero code and a payload.
/// </summary>
public class CP_LOAD_FRIEND_LOG_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_LOAD_FRIEND_LOG_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.FriendLog_List _list = SerializerFunc.Deserialize<Cmd.FriendLog_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Load_Log_Success, _list);
            return;
        }

        // A zero code with no payload also lands here, so the log entry then shows 0.
        DebugEx.Error("CP_LOAD_FRIEND_LOG_Handler" + _usErrorcode);
    }
    #endregion
}


/// <summary>
/// Claims a praise reward. The reply gives the items, and the reward slot index comes from the
/// original request.
/// </summary>
public class CP_RECV_PRAISE_REWARD_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_RECV_PRAISE_REWARD_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            // reward_idx is taken from the request because the ItemList_Response reply only holds
            // the items.
            Cmd.RecvPraiseReward_Request _req = SerializerFunc.Deserialize<Cmd.RecvPraiseReward_Request>(_MsgSend);

            Cmd.ItemList_Response itemrsp = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);

            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(itemrsp);

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Get_Praised_Reward_Success, _req.reward_idx);
            return;
        }

        DebugEx.Error("CP_RECV_PRAISE_REWARD_Handler" + _usErrorcode);
    }
    #endregion
}

/// <summary>
/// Processes a friend PvP result. It stores the reward list in combat data, takes away the
/// configured entry cost when rewards were given, and then tells the combat logic that the level
/// result arrived.
/// </summary>
public class CP_FRIEND_PVP_RESULT_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_FRIEND_PVP_RESULT_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                Cmd.ItemList_Response _list = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
                // rewardItem is set whenever a payload is present, even if the list is empty.
                Singleton<DataCenter>.Ins.m_CombatData.rewardItem = _list.list;

                // The cost is taken once per result, not once per reward item. For example, a list
                // of 3 rewards still removes FriendFightNum of item FriendFightItem a single time.
                if (_list.list.Count > 0)
                {
                    int _itemId = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightItem").Value;
                    int _itemNum = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightNum").Value;
                    Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(_itemId, _itemNum);
                }
            }

            // This signal is sent on every successful reply, with or without a payload. Combat
            // logic therefore gets the result event even when there is nothing to store.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result, 0, null, null);


            return;
        }

        DebugEx.Error("CP_FRIEND_PVP_RESULT_Handler: " + _usErrorcode);
    }
    #endregion
}

/// <summary>
/// Refreshes the praise reward choices. The reply is a bare list of drop infos, and the token cost
/// comes from config, not from the server.
/// </summary>
public class CP_REFRESH_PRAISE_REWARD_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
	public CP_REFRESH_PRAISE_REWARD_Handler ()
	{
	}

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                List<Cmd.FriendPraiseDropInfo> _list = SerializerFunc.Deserialize<List<Cmd.FriendPraiseDropInfo>>(_MsgBuffer);

                int token = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseRefresh").Value;
                // The configured cost is broadcast negated. For example, a FriendPraiseRefresh
                // value of 20 is sent as -20, before the refreshed list goes out.
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -token);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Praised_Reward_Success, _list);
            }

            return;
        }

        DebugEx.Error("CP_REFRESH_PRAISE_REWARD_Handler: " + _usErrorcode);
    }
    #endregion
}

#region PVE Arena

/// <summary>
/// Handles a hero's item list. The request's uid decides whether it belongs to the local player,
/// and the friend team and equip list events go out for any uid.
/// </summary>
public class CP_HERO_ITEMS_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_HERO_ITEMS_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            // The request bytes give uid and herotid, and the reply alone does not identify whose
            // hero these items are.
            Cmd.HeroIdx_Request _reqData = SerializerFunc.Deserialize<Cmd.HeroIdx_Request>(_MsgSend);

            Cmd.ItemList_Response _itemsData = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
            // Only the local player's items are merged into inventory, and only for them is an
            // equip change signalled for that hero.
            if (_reqData.uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Add_With_Srv, _itemsData);
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, _reqData.herotid);
            }

            #region Friend Pvp

            // Friend team and equip list listeners get the items for both the local player and
            // other players.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, _itemsData);
            #endregion

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Get_Hero_Equip_List, _itemsData);
        }
        else if (1089 == _usErrorcode)
        {
            //Need to Receive The Empty Item Message

            Cmd.ItemList_Response _EmptyResponse = new Cmd.ItemList_Response();
            // Error 1089 broadcasts an empty ItemList_Response, so friend team listeners get a
            // reply with no items instead of none at all. Other error codes produce nothing.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, _EmptyResponse);
        }
    }
    #endregion
}

/// <summary>
/// Handles a team hero list in two modes. In the friend team mode it caches each friend hero as
/// RoleData and broadcasts hero ids. In the fight mode it either passes raw bytes on or builds a
/// challenger and requests that challenger's items.
/// </summary>
public class CP_TEAM_HEROS_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_TEAM_HEROS_Handler()
    {
    }

    /// <summary>
    /// Static, so it is shared by every instance. setMark forces the next response handled here
    /// into the friend team branch whatever its TeamType.
    /// </summary>
    static bool m_Mark = false;
    public static void setMark() {
        m_Mark = true;
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // The same request bytes are parsed as two message types. The friend branch takes uid from
        // RoleUid_Request, while the team type and the fight branch's uid come from
        // GetTeam_Request.
        Cmd.RoleUid_Request _reqMsg = SerializerFunc.Deserialize<Cmd.RoleUid_Request>(_MsgSend);
        Cmd.GetTeam_Request _reqTeamInfo = SerializerFunc.Deserialize<Cmd.GetTeam_Request>(_MsgSend);

        if (_reqTeamInfo.type == Cmd.TeamType.FRIEND_TEAM || m_Mark) {
            // The flag is cleared before the error code is checked, so one setMark affects exactly
            // one response, even a failed one.
            m_Mark = false;
            if (_usErrorcode == 0 && _MsgBuffer != null) {

                Cmd.HeroList_Response _hero_List = SerializerFunc.Deserialize<Cmd.HeroList_Response>(_MsgBuffer);
                List<int> _heroList = new List<int>();
                foreach (Cmd.Hero_Response _single in _hero_List.list) {
                    // Every hero id goes into the broadcast list, including heroes skipped below
                    // because they are already cached.
                    _heroList.Add(_single.herotid);
                    //已经加载的情况下
                    if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor.ContainsKey(_single.herotid.ToString() + _reqMsg.uid.ToString())) {
                        continue;
                    }

                    RoleData _modelInfo = RoleDataMG.GetRoleDataForPlayer(_single.herotid, _single.herolv);
                    _modelInfo._Level = _single.herolv;
                    _modelInfo.exptub = _single.exptub;
                    _modelInfo.heroID = _single.herotid;
                    // An advlv of 0 skips SetEvoloveStar here, while the fight branch below always
                    // calls it.
                    if (_single.advlv != 0)
                    {
                        _modelInfo.SetEvoloveStar(_single.advlv);
                    }
                    _modelInfo.SetQuality(_single.quality, true);
                    _modelInfo.expQuality = _single.qualexp;

                    _modelInfo._skillDatas.SetTalentSkillLevel(_single.tid_1, _single.lev_1);
                    _modelInfo._skillDatas.SetTalentSkillLevel(_single.tid_2, _single.lev_2);
                    _modelInfo._skillDatas.SetTalentSkillLevel(_single.tid_3, _single.lev_3);
                    _modelInfo._skillDatas.SetTalentSkillLevel(_single.tid_4, _single.lev_4);

                    // Add runs only after the ContainsKey check above, so a key cannot be added
                    // twice within this path.
                    Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor.Add(_single.herotid.ToString() + _reqMsg.uid.ToString(), _modelInfo);
                }
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Friend_Team_List, _reqMsg.uid, _heroList);
            }
            else if (_usErrorcode == 1051 ) // Friend team under null, send a list
            {
                List<int> _heroList = new List<int>();
                // Error 1051 sends an empty id list for that uid, so listeners still get a team
                // result.
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Recieve_Friend_Team_List, _reqMsg.uid, _heroList);
            }
        }
        else {//Fight
            if (_usErrorcode == 0 && _MsgBuffer != null)
            {
                // The expedition check runs before the friend check. Each of them forwards the raw
                // code and both buffers in an EventData and stops, leaving parsing to its
                // listener.
                if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
                {
                    EventData _eventData = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                    Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, _eventData);
                    return;
                }
                if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend)
                {
                    EventData _eventData = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                    Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Get_Challange_Team, _eventData);
                    return;
                }
                // Outside expedition and friend modes, the reply becomes the current challenger's
                // team.
                Cmd.HeroList_Response _Challenger = SerializerFunc.Deserialize<Cmd.HeroList_Response>(_MsgBuffer);
                PlayerData _data = new PlayerData();
                Cmd.HeroIdxList_Request _subReqData = new Cmd.HeroIdxList_Request();

                _data.PlayerId = _reqTeamInfo.uid;
                // The name is not in this reply. It is decoded from the role name bytes already
                // held in ChallengeData, using Encoding.Default.
                _data.PlayerName = System.Text.Encoding.Default.GetString(Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.rolename);
                foreach (Cmd.Hero_Response _rsp in _Challenger.list)
                {
                    // Null entries are skipped, so they add neither a role nor an item request.
                    if (null == _rsp)
                        continue;

                    RoleData _hero = RoleDataMG.GetRoleDataForPlayer(_rsp.herotid, _rsp.herolv);
                    _hero._Level = _rsp.herolv;
                    _hero._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_rsp.herotid).ImageIcon;
                    _hero.heroID = _rsp.herotid;
                    _hero.SetQuality(_rsp.quality, true);
                    _hero.expQuality = _rsp.qualexp;
                    _hero.SetEvoloveStar(_rsp.advlv);
                    _hero._skillDatas.SetTalentSkillLevel(_rsp.tid_1, _rsp.lev_1);
                    _hero._skillDatas.SetTalentSkillLevel(_rsp.tid_2, _rsp.lev_2);
                    _hero._skillDatas.SetTalentSkillLevel(_rsp.tid_3, _rsp.lev_3);
                    _hero._skillDatas.SetTalentSkillLevel(_rsp.tid_4, _rsp.lev_4);
                    DebugEx.Info("heroId :" + _hero.heroID + " talentId :" + _rsp.tid_1 + ":" + _rsp.lev_1);
                    DebugEx.Info("talentId :" + _rsp.tid_2 + ":" + _rsp.lev_2);
                    DebugEx.Info("talentId :" + _rsp.tid_3 + ":" + _rsp.lev_3);
                    DebugEx.Info("talentId :" + _rsp.tid_4 + ":" + _rsp.lev_4);
                    _data.choosedRole.Add(_hero);

                    // One HeroIdx_Request per hero is collected, so a single CP_ARENA_ITEMS
                    // request asks for every challenger hero's items at once.
                    Cmd.HeroIdx_Request _subData = new Cmd.HeroIdx_Request();
                    _subData.uid = _data.PlayerId;
                    _subData.herotid = _rsp.herotid;

                    _subReqData.list.Add(_subData);
                }

                // The challenger is stored in ChallengeData before the item request goes out.
                Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer = _data;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroIdxList_Request>(Net.NetProtocol.CP_ARENA_ITEMS, _subReqData);
            }
        }



    }
    #endregion
}

#endregion

/// <summary>
/// Finishes a gem mount. Both events are broadcast for every reply, and neither the code nor the
/// payload is read.
/// </summary>
public class CP_EQUIP_GEM_Handler : IBaseMsgHandler
{
	#region IBaseMsgHandler implementation

    public CP_EQUIP_GEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Gem_Mounting_Finish);
    }

	#endregion
}

/// <summary>
/// Finishes a gem removal. Hide_Activity is broadcast first in every case, then the returned item
/// is reloaded on success.
/// </summary>
public class CP_UNEQUIP_GEM_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation

    public CP_UNEQUIP_GEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.ItemData_Response _itemData = SerializerFunc.Deserialize<Cmd.ItemData_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, _itemData);
            // The item is reloaded before the finish event, which carries only that item's
            // itemidx.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Gem_UnMounting_Finish, _itemData.itemidx);
        }
        else
        {
            Debug.Log("CP_UNEQUIP_GEM_Handler srv return error: " + _usErrorcode);
        }
    }
    #endregion
}

/// <summary>
/// Completes a hero hire. It builds the hired hero's RoleData, marks the shop entry as hired, sends
/// a CP_HERO_ITEMS request, removes the hire item, and shows the success screen.
/// </summary>
public class CP_HIRE_HERO_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_HIRE_HERO_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_byBuff == null)
                return;

            Cmd.Hero_Response _hero = SerializerFunc.Deserialize<Cmd.Hero_Response>(_byBuff);

            // The template index comes only from the original request, so _MsgSend must hold the
            // CreateHero_Request.
            Cmd.CreateHero_Request _request = SerializerFunc.Deserialize<Cmd.CreateHero_Request>(_MsgSend);

            // The config key is templateidx plus 319493000. For example, templateidx 5 looks up
            // key 319493005, and that entry supplies ActorHeroID.
            HeroRewordConfig _dbConfig = Singleton<ConfigMG>.Ins.m_HeroRewordTable.GetConfigByKey(_request.templateidx + 319493000);

            RoleData _roleModel = RoleDataMG.GetRoleDataForPlayer(_dbConfig.ActorHeroID, _hero.herolv);

            // The icon and model use the config's ActorHeroID, while heroID is set from the
            // reply's herotid.
            _roleModel._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_dbConfig.ActorHeroID).ImageIcon;
            _roleModel.heroID = _hero.herotid;
            _roleModel.exptub = _hero.exptub;
            _roleModel._Level = _hero.herolv;
            _roleModel.SetEvoloveStar(_hero.advlv);
            _roleModel.expQuality = _hero.qualexp;
            _roleModel.SetQuality(_hero.quality, true);
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.AddHireHero(_roleModel);
            _roleModel._skillDatas.SetTalentSkillLevel(_hero.tid_1, _hero.lev_1);
            _roleModel._skillDatas.SetTalentSkillLevel(_hero.tid_2, _hero.lev_2);
            _roleModel._skillDatas.SetTalentSkillLevel(_hero.tid_3, _hero.lev_3);
            _roleModel._skillDatas.SetTalentSkillLevel(_hero.tid_4, _hero.lev_4);

            // The shop slot keyed by the same templateidx is marked HasHired.
            Singleton<HeroShopMG>.Ins.SetHeroShop_ItemData(_request.templateidx, OnSaleType.HasHired, true);

            Cmd.HeroIdx_Request _subReqData = new Cmd.HeroIdx_Request();
            _subReqData.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
            _subReqData.herotid = _dbConfig.ActorHeroID;
            // The follow-up item request uses the config ActorHeroID and the local player's id,
            // not values from the reply.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroIdx_Request>(Net.NetProtocol.CP_HERO_ITEMS, _subReqData);

            // One unit of the item whose config id equals templateidx is removed from the player's
            // data.
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(_request.templateidx, 1);
            //雇佣成功弹窗
            Singleton<DataCenter>.Ins.currentAddedHeroNums = 1;
            EventMG.GameEvent.PostEvent(GameEventType.HeroNumsChanged);
            var _result = UiFactory.Ins.ShowModalUI(UiPrefabName.HireHeroSuccess, false, UIEffectType.SwitchIn);
            // The modal is shown first, and its HireHeroSuccess component then plays the actor
            // animation from the config entry.
            _result.GetComponent<HireHeroSuccess>().CreateActorAni(_dbConfig);
        }
        else
        {
            // Every nonzero code, with no distinction between codes, shows the kFireHeroFailed
            // alert.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                new CombatEventData((int)LocalId.kFireHeroFailed),
                        null);
        }
    }
    #endregion
}

/// <summary>
/// Acknowledges a hero dismissal. Both outcomes are only logged, with no broadcast and no state
/// change.
/// </summary>
public class CP_FIRE_HERO_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_FIRE_HERO_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            DebugEx.Warn("FIRE hero Success");
        }
        else
        {
            DebugEx.Error("FIRE hero Failed" + _usErrorcode);
        }
    }
    #endregion
}


/// <summary>
/// Reports that a role grid slot was unlocked. Only a zero code broadcasts, and errors are silent.
/// </summary>
public class CP_HERO_IDLE_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_HERO_IDLE_Handler()
    {

    }

    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Grid_Open_Lock_Success);
        }
    }
    #endregion
}


/// <summary>
/// Loads the item list. On success the items are broadcast before Initialized_One_Sys, and on an
/// error or empty payload neither event is sent.
/// </summary>
public class CP_LOAD_ITEM_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_LOAD_ITEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
            return;

        if (_MsgBuffer == null)
            return;

        Cmd.ItemList_Response _list = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_With_Srv, _list);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }
    #endregion
}



/// <summary>
/// Reports a sale. Success broadcasts a bare event, the payload is not read, and errors are silent.
/// </summary>
public class CP_SELL_ITEM_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation

    public CP_SELL_ITEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Sell_Bag_Item_Success);

    }
    #endregion
}

/// <summary>
/// Handles item use. The request is optional, and it decides whether the box-open event and the
/// award popup appear and whether the item is deducted.
/// </summary>
public class CP_CONSUME_ITEM_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation
    public CP_CONSUME_ITEM_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {

        if (_usErrorcode == 0)
        {
            Cmd.ConsumeItem_Request _req = null;
            if (_MsgSend != null)
                _req = SerializerFunc.Deserialize<Cmd.ConsumeItem_Request>(_MsgSend);

            if (_MsgBuffer != null)
            {
                Cmd.ItemList_Response _list = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);

                List<int> _idxlist = new List<int>();
                _idxlist.Clear();

                // Each returned item gets its own Items_Load_One_With_Srv broadcast before any box
                // or award handling.
                foreach (Cmd.ItemData_Response _data in _list.list)
                {
                    Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, _data);
                    _idxlist.Add(_data.itemidx);
                }

                // Box success and the award popup need the request. Without it, only the single
                // item broadcasts happen.
                if (_req != null)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response, bool>(AllEvent.Use_Item_Box_Success, _list, true);

                    Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(_list.list);
                }

            }
            else
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Use_Bag_Item_Success, 0);

            // A success reply with no payload broadcasts Use_Bag_Item_Success with 0 instead.
            // After that, the deduction still runs whenever the request is known.
            if (_req != null)
            {
                // UseItem runs first, then DeleteItemFromItemID removes the same itemidx and
                // itemnum from the bag.
                Singleton<GlobalMG>.Ins.m_PlayDataController.UseItem(_req.itemidx, _req.itemnum);
                //item 从玩家背包里删除
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(_req.itemidx, _req.itemnum);
            }


        }
        else
        {
            DebugEx.Error("Open_Chest" + _usErrorcode);

            // Any error code here logs the player out with kServerReturnError.
            SetPanelLogic.Logout(LocalId.kServerReturnError);
        }
    }
    #endregion
}

/// <summary>
/// Confirms a purchase order. VIP level and exp are written first, then token, product, achievement
/// and recharge notifications follow.
/// </summary>
public class CP_ORDERS_CHECK_Handler : IBaseMsgHandler
{
	#region IBaseMsgHandler implementation
	public CP_ORDERS_CHECK_Handler ()
	{
	}

	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
		{
            if (_MsgBuffer == null)
                return;

            Cmd.BusinessCheck_Response _data = SerializerFunc.Deserialize<Cmd.BusinessCheck_Response>(_MsgBuffer);

            // VIP fields are updated before any broadcast, so listeners already read the new
            // values.
            Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel = _data.viplevel;
            Singleton<DataCenter>.Ins.m_PlayerData.VIPexp = _data.vipexp;

            // The same tokennum goes to both Player_Token_Change and the achievement recharge
            // event.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, _data.tokennum);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Buy_Product_Success, _data.product_idx_list);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achievement_Data_Store_Recharge_Token, _data.tokennum);
            EventMG.GameEvent.PostEvent(GameEventType.RechargeToken);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Charge_Token_Success);
            return;
		}

		DebugEx.Error ("CP_ORDERS_CHECK_Handler return " + _usErrorcode);
	}
	#endregion
}

/// <summary>
/// Loads the mine state. Four reply fields are copied into AbyssMine data before the success
/// broadcast, and errors or empty payloads return silently.
/// </summary>
public class CP_LOAD_MINES_Handler : IBaseMsgHandler
{
    #region IBaseMsgHandler implementation

    public CP_LOAD_MINES_Handler()
    {
    }

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;

            Cmd.Mine_Response _data = SerializerFunc.Deserialize<Cmd.Mine_Response>(_MsgBuffer);
            Singleton<DataCenter>.Ins.mAbyssMineUiData.digElementNum = _data.element;
            Singleton<DataCenter>.Ins.mAbyssMineUiData.gold1time = _data.gold1time;
            Singleton<DataCenter>.Ins.mAbyssMineUiData.gold10time = _data.gold10time;
            Singleton<DataCenter>.Ins.mAbyssMineUiData.tokentime = _data.tokentime;

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Abyss_Mine_Load_Success, true);
            return;
        }

    }
    #endregion
}
