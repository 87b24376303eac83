/*
 * One row in a friend list. SetData fills the name, level, head texture and quality frame from a
 * SimpleRole and keeps it in RoleInfor, which the button handlers later read for the friend's uid.
 * Start connects each button to a handler that either calls the friend controller, opens another
 * panel, or raises a delegate assigned by the owning list. Selection state controls whether
 * pressing the row changes its background. The region at the end is a chain of server requests,
 * each started from the previous reply, that loads the friend's team and items and then asks the
 * server to enter a friend battle.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;

public class FriendItemUILogic : MonoBehaviour {

    /// <summary>
    /// Raised with the friend's uid when the send-energy button is clicked. The owning list assigns
    /// it; when it is null, the click only hides the add-friend button.
    /// </summary>
    public delegate void SendEnergyDelegate( int friendUid );
    public SendEnergyDelegate onSendEnergyDelegate;

    /// <summary>
    /// Raised after a delete succeeds, so the owner can rebuild its list without this friend.
    /// </summary>
    public delegate void FriendListUpdateDelegate();
    public FriendListUpdateDelegate onFriendListUpdateDelegate;
    
    public UISprite BackgroundSprit;
    public UITexture HeadTexture;
    public UISprite HeadQualitySprite;
    public UILabel Namelabel;
    public UILabel LastRoomLabel;

    public GameObject AddFriendBtn;
    public GameObject HeadBtn;
    public GameObject SendEnergyBtn;
    public UISprite AddFriendBtnBG;

    public SimpleRole RoleInfor;
    public RoleHeadIamgeAnimation HeadAnimation;

    public UIButton FriendDelBtn;

    public GameObject ChatBtn;
    public GameObject ChallangeBtn;
    public GameObject PraiseBtn;

    public UILabel SendEnergyBtnLabel;
    public UILabel ChallangeBtnLabel;

    Vector3 _energyBtnOriPos;

    /// <summary>
    /// Both flags gate OnPress. A selected row keeps its highlight, and a row with selection
    /// disabled shows no press feedback.
    /// </summary>
    private bool _isSelected;
    private bool _canBeSelected = true;

    /// <summary>
    /// UIEventListener.Get fetches or adds a listener on each button. Assigning onClick with '='
    /// replaces any earlier handler instead of adding to it.
    /// </summary>
    void Start()
    {
        UIEventListener.Get( AddFriendBtn ).onClick = new UIEventListener.VoidDelegate( OnAddFriendBtnClicked );
        UIEventListener.Get( HeadBtn ).onClick = new UIEventListener.VoidDelegate( OnHeadBtnClicked );
        UIEventListener.Get( SendEnergyBtn ).onClick = new UIEventListener.VoidDelegate( OnSendEnergyBtnClicked );
        UIEventListener.Get( FriendDelBtn.gameObject ).onClick = new UIEventListener.VoidDelegate( OnDelFriendBtnClicked );
		UIEventListener.Get( ChatBtn ).onClick = new UIEventListener.VoidDelegate( OnChatBtnClicked );
        UIEventListener.Get( ChallangeBtn ).onClick = new UIEventListener.VoidDelegate( OnChallangeBtnClicked );
        UIEventListener.Get( PraiseBtn ).onClick = new UIEventListener.VoidDelegate( OnPraiseBtnClicked );

        _energyBtnOriPos = new Vector3( 155f, 25f, 0f );
    }

    /// <summary>
    /// NGUI sends OnPress to this collider on press and on release. The background switches to the
    /// pressed sprite on down and back to the normal sprite on up, unless the row is selected or
    /// selection is disabled.
    /// </summary>
    void OnPress( bool isDown )
    {
        if( _isSelected || !_canBeSelected )
        {
            return;
        }

        if( isDown )
        {
            BackgroundSprit.spriteName = "layer_35_1";
        }
        else
        {
            BackgroundSprit.spriteName = "layer_35";
        }
    }

    /// <summary>
    /// Sends the add request with no callback, then removes this row at once. The broadcast lets
    /// the add-list refresh without it.
    /// </summary>
    void OnAddFriendBtnClicked( GameObject obj )
    {
        GlobalMG.Ins.m_FriendController.AddNewFriend( RoleInfor, null );
        gameObject.SetActive( false );

        if ( gameObject != null)
        {
            GameObject.DestroyImmediate(gameObject);
            NotificationMG.Ins.Broadcast( AllEvent.Friend_Refresh_Friend_Add_List );
        }
        
    }

    void OnHeadBtnClicked( GameObject obj )
    {
        GameObject ui = UiFactory.Ins.ShowModalUI( UiPrefabName.TeamInforPanel, false);
        // Opens the team panel in arena mode for this friend. The Cmd enum value is cast through
        // int into the client-side TeamType.
        ui.GetComponent<TeamInforPanelLogic>().SetFriendUID( RoleInfor.uid,0,(TeamType)(int)(Cmd.TeamType.TT_ARENA) );
    }

    void OnDelFriendBtnClicked( GameObject obj )
    {
		// Shows a confirmation alert. Only its confirm callback, OnDelFriendComfirm, sends the
		// delete; the second callback is null.
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
		                                             				new CombatEventData(210000066, string.Empty, false, false),
		                                                    			OnDelFriendComfirm, null);
    }

    void OnChatBtnClicked( GameObject obj )
    {
        // RoleInfor is set by SetData or in the inspector. Without it there is no uid to open a
        // private chat with.
        if (RoleInfor == null)
        {
            DebugEx.Warn("Friend item RoleInfor is NULL");
            return;
        }
        
		GameObject jiuguanUI = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel);
		// Opens the chat panel with a private tag already selected for this friend's uid and name.
		jiuguanUI.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, RoleInfor.uid, RoleInfor.rolename );
    }
    void OnChallangeBtnClicked( GameObject obj )
    {   
        GlobalMG.Ins.m_FriendController.PrepareFriendChallange( RoleInfor.uid );
    }

    void OnPraiseBtnClicked( GameObject obj )
    {
        GlobalMG.Ins.m_FriendController.PraiseFriend( RoleInfor.uid );
    }
        
    void OnDelFriendComfirm()
    {
        // The delete goes through the friend controller, with OnFriendDelSuccess passed as the
        // callback that notifies the owner.
        GlobalMG.Ins.m_FriendController.DeleteFriend( RoleInfor.uid, OnFriendDelSuccess );
    }

    void OnFriendDelSuccess()
    {
        if ( onFriendListUpdateDelegate != null)
        {
            onFriendListUpdateDelegate();
        }
    }

    void OnSendEnergyBtnClicked( GameObject go )
    {
        if ( onSendEnergyDelegate != null )
        {
            onSendEnergyDelegate( RoleInfor.uid );
        }

        // After the owner is notified, the add-friend button is hidden through SetFriendBtnActive.
        SetFriendBtnActive( false );
    }

    public int GetFriendItemUid()
    {
        return RoleInfor.uid;
    }

    /// <summary>
    /// Must run before any click handler, because they all read RoleInfor.uid. The add-friend
    /// button is hidden when the uid is already a friend or is the logged-in player. It is never
    /// shown again here, so a reused row keeps it hidden.
    /// </summary>
    public void SetData( SimpleRole roleInfor )
    {
        RoleInfor = roleInfor;

        Namelabel.text = roleInfor.rolename;
        LastRoomLabel.text = "Lv:" + roleInfor.level;
       
        if ( DataCenter.Ins.m_FriendData.m_FriendSimpleData.ContainsKey( roleInfor.uid ) || 
             DataCenter.Ins.mGameLoginLogicData.loginInfo.u_id == roleInfor.uid )
        {
            AddFriendBtn.SetActive( false );
        }
        string indexs = string.Format("{0:D2}", 1);
        if (roleInfor.figureidx == 0 )
        {
            roleInfor.figureidx = 100100001;
        }
        // The head is looked up by avatar, not by figureidx. When there is no config row, the
        // method returns early and leaves the texture and quality frame as they were.
        MercenaryHeadConfig headConfig = ConfigMG.Ins.m_MercenaryHeadTable.GetConfigByKey( roleInfor.avatar );
        if( headConfig == null )
        {
            return;
        }

        TexTexture tex = TextureAtlasMG.Ins.getTextureByName( headConfig.ImageIcon, headConfig.ImageAtlas );
        if (tex != null && HeadTexture != null )
        {
            tex.setUITexture( HeadTexture );
        }

        // The frame sprite name is built from the config quality; for example, quality 3 gives
        // "slot_3_1".
        HeadQualitySprite.spriteName = "slot_" + headConfig.Quality.ToString()  + "_1";
    }

    public void ShowFriendDelBtn( bool isShow )
    {
        FriendDelBtn.gameObject.SetActive( isShow );
    }

    public void SetFriendBtnActive( bool isActive )
    {
        AddFriendBtn.SetActive(isActive);
    }

    public void SetHeadBtnActive(bool isActive)
    {
        // Disables only the collider, so the head stays visible but stops receiving clicks.
        HeadBtn.collider.enabled = isActive;
    }

    public void CanBeSelected( bool canSelected )
    {
        _canBeSelected = canSelected;   
    }

    /// <summary>
    /// Selected rows are tinted yellow (255, 248, 0 out of 255), and deselecting restores white.
    /// The tint is separate from the sprite swap done in OnPress.
    /// </summary>
    public void SetSelected( bool isSelected )
    {
        _isSelected = isSelected;

        if( _isSelected )
        {
            BackgroundSprit.color = new Color( 255.0f/255.0f, 248.0f/255.0f, 0.0f/255.0f );
        }
        else
        {
            BackgroundSprit.color = new Color( 255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f );
        }
    }

    /// <summary>
    /// This setter and the challenge one both force the button visible and only toggle whether it
    /// accepts input, so a disabled button is still shown in its disabled state.
    /// </summary>
    public void SetSendEnrgyBtnEnable( bool isEnable )
    {
        if ( SendEnergyBtn == null )
        {
            return;
        }

        SendEnergyBtn.SetActive(true);
        SendEnergyBtn.GetComponent<UIButton>().isEnabled = isEnable;
    }

    public void SetChallangeBtnEnable( bool isEnable ) 
    {
        if ( ChallangeBtn == null )
        {
            return;
        }
        
        ChallangeBtn.SetActive(true);
        ChallangeBtn.GetComponent<UIButton>().isEnabled = isEnable;
    }

    public void SetSendEnergyBtnActive( bool isActive )
    {
        if ( SendEnergyBtn == null )
        {
            return;
        }

        SendEnergyBtn.SetActive( isActive );
    }

    public void setPraiseBtnState(bool enable)
    {
        PraiseBtn.GetComponent<UIButton>().isEnabled = enable;
    }
    #region 进入好友挑战接口
    /// <summary>
    /// First step of the challenge chain: shows the spinner and requests the player's own normal
    /// team. Every step up to the enemy team listens on the same Friend_Get_Challange_Team event.
    /// Each handler therefore removes itself before the next one is added; otherwise one reply
    /// would trigger several steps.
    /// </summary>
    private void getFriendChallangeOutFightTeam()
    {
        MoreMessageSpin.Ins.Show();
        NotificationMG.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team, getFriendChallangeOutFightTeamResponse );
        Cmd.GetTeam_Request mReqOnlineActioveInfo = new Cmd.GetTeam_Request();
        mReqOnlineActioveInfo.uid = DataCenter.Ins.m_PlayerData.PlayerId;
        mReqOnlineActioveInfo.type = Cmd.TeamType.TT_NORMAL;
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_TEAM, mReqOnlineActioveInfo);
    }
    private void getFriendChallangeOutFightTeamResponse( object _Obj )
    {
        NotificationMG.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team, getFriendChallangeOutFightTeamResponse );
        getEnemyRoleInfo();
    }
    private void getEnemyRoleInfo()
    {   
        NotificationMG.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team, getFriendChallangeEnemyRoleInfoSuccess );
        Cmd.RoleList_Request mReqOnlineActioveInfo = new Cmd.RoleList_Request();
        // Requests role info for this friend's uid only.
        mReqOnlineActioveInfo.uids.Add( RoleInfor.uid );
        NetMG.Ins.SendToMainSrv( Net.NetProtocol.CP_GET_ROLES, mReqOnlineActioveInfo );
    }
    private void getFriendChallangeEnemyRoleInfoSuccess( object _Obj )
    {
        NotificationMG.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team, getFriendChallangeEnemyRoleInfoSuccess );
        // The payload holds the return code first and the reply bytes second. Any non-zero code
        // ends the chain here.
        ushort _ProtocolRet = (ushort)EventData.First( _Obj );
        byte[] _Data = (byte[])EventData.Second( _Obj );
        if( _ProtocolRet != 0 )
        {
            return ;
        }
        if( _Data != null )
        {
            RoleInfo_List respond = SerializerFunc.Deserialize<RoleInfo_List >( _Data );
            // Only the first role in the reply is stored in m_YuanzhengData; the enemy's name is
            // later taken from it.
            foreach( SimpleRoleInfo _Tmp in respond.list )
            {
                DataCenter.Ins.m_YuanzhengData.m_SimpleRoleInfo = _Tmp;
                break;
            }
            getEnemyTeamInfo();
        }
    }
    private void getEnemyTeamInfo()
    {
        NotificationMG.Ins.AddListener<object>(AllEvent.Friend_Get_Challange_Team, getEnemyTeamInfoSuccess );
        Cmd.GetTeam_Request mReqOnlineActioveInfo = new Cmd.GetTeam_Request();
        mReqOnlineActioveInfo.uid = RoleInfor.uid;
        // Requests the friend's arena team. Its reply carries both the hero list and the bytes of
        // the original request.
        mReqOnlineActioveInfo.type = TeamType.TT_ARENA;
        NetMG.Ins.SendToMainSrv( Net.NetProtocol.CP_TEAM_HEROS, mReqOnlineActioveInfo );
    }
    private void getEnemyTeamInfoSuccess( object _Obj )
    {
        NotificationMG.Ins.RemoveListener<object>(AllEvent.Friend_Get_Challange_Team, getEnemyTeamInfoSuccess );
        MoreMessageSpin.Ins.Hide();
        ushort _ProtocolRet = (ushort)EventData.First( _Obj );
        byte[] _Data = (byte[])EventData.Second( _Obj );
        // The third payload item is the echoed request, and the enemy id is read from it instead
        // of from RoleInfor.
        byte[] _Request = (byte[])EventData.Third( _Obj );
        if( _ProtocolRet != 0 ) 
        {
            return ;
        }
        //设置其他玩家队长和角色的数据
        if( _Data != null )
        {
            Cmd.RoleUid_Request Request = SerializerFunc.Deserialize<Cmd.RoleUid_Request>( _Request );
            Cmd.HeroList_Response respond = SerializerFunc.Deserialize<Cmd.HeroList_Response>( _Data );
            PlayerData _enemyPlayer = new PlayerData();
            Cmd.HeroIdxList_Request _requestHeroIdxList = new Cmd.HeroIdxList_Request();

            _enemyPlayer.PlayerId = Request.uid;
            // rolename arrives as bytes and is decoded with the platform's default encoding.
            _enemyPlayer.PlayerName = System.Text.Encoding.Default.GetString(DataCenter.Ins.m_YuanzhengData.m_SimpleRoleInfo.rolename);

            foreach( Cmd.Hero_Response _hero in respond.list )
            {
                if( null == _hero )
                {
                    continue;
                }
                // 根据服务器队伍队列idx查找配置文件并设置其他玩家队伍角色的数据
                RoleData _TmpRoleData      = RoleDataMG.GetRoleDataForPlayer( _hero.herotid,_hero.herolv );
                // The role data starts from config for the template id and level. The server's
                // level, icon, quality, star and four talent skills are then copied onto it.
                _TmpRoleData._Level        = _hero.herolv;
                _TmpRoleData._ImageIcon    = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey( _hero.herotid ).ImageIcon;
                _TmpRoleData.heroID        = _hero.herotid;
                _TmpRoleData.SetQuality(_hero.quality);
                _TmpRoleData.expQuality    = _hero.qualexp;
                _TmpRoleData.SetEvoloveStar( _hero.advlv );
                _TmpRoleData._skillDatas.SetTalentSkillLevel(_hero.tid_1, _hero.lev_1);
                _TmpRoleData._skillDatas.SetTalentSkillLevel(_hero.tid_2, _hero.lev_2);
                _TmpRoleData._skillDatas.SetTalentSkillLevel(_hero.tid_3, _hero.lev_3);
                _TmpRoleData._skillDatas.SetTalentSkillLevel(_hero.tid_4, _hero.lev_4);

                _enemyPlayer.choosedRole.Add( _TmpRoleData );

                // Each hero gets an index entry that pairs the enemy uid with the hero template
                // id. The list is sent later to fetch equipment.
                Cmd.HeroIdx_Request _currentHeroIdx = new Cmd.HeroIdx_Request();
                _currentHeroIdx.uid = _enemyPlayer.PlayerId;
                _currentHeroIdx.herotid = _hero.herotid;

                _requestHeroIdxList.list.Add( _currentHeroIdx );

            }
            // The enemy player and the item request are stored in m_FriendData because the next
            // step runs from the queue editor's callback, not from here.
            DataCenter.Ins.m_FriendData.m_ChallengePlayer     = _enemyPlayer;
            DataCenter.Ins.m_FriendData.mHeroIdxList_Request  = _requestHeroIdxList;

            GameObject ui = UiFactory.Ins.ShowModalUI( UiPrefabName.EditYuanzhengRoleQueue );
            EditYuanzhengRoleQueue queue = ui.GetComponent<EditYuanzhengRoleQueue>();
            // getEnemyItemsInfo runs only when the queue editor invokes mCallback.
            queue.mCallback = getEnemyItemsInfo;

        }
    }
    private void getEnemyItemsInfo()
    {
        Cmd.HeroIdxList_Request _target = DataCenter.Ins.m_FriendData.mHeroIdxList_Request;
        MoreMessageSpin.Ins.Show();
        // This step listens on its own Friend_Challange_Prepare event.
        NotificationMG.Ins.AddListener<object>(AllEvent.Friend_Challange_Prepare, getEnemyItemsInfoSuccess );
        NetMG.Ins.SendToMainSrv( Net.NetProtocol.CP_ARENA_ITEMS, _target ); 
    }
    private void getEnemyItemsInfoSuccess( object _Obj )
    {

        MoreMessageSpin.Ins.Hide();
        NotificationMG.Ins.RemoveListener<object>(AllEvent.Friend_Challange_Prepare, getEnemyItemsInfoSuccess );
        ushort _ProtocolRet = (ushort)EventData.First( _Obj );
        byte[] _Data = (byte[])EventData.Second( _Obj );
        byte[] _Request = (byte[])EventData.Third( _Obj );
        if( _ProtocolRet != 0 ) 
        {
            return ;
        }
        //设置其他玩家队长和角色的数据
        if( _Data != null )
        {
            Cmd.ItemList_Response response = SerializerFunc.Deserialize<Cmd.ItemList_Response>( _Data );

            // Items are matched to heroes by template id, so every hero with the same herotid gets
            // the same item entries. Equipment is then set up and attributes recalculated for each
            // hero.
            foreach ( RoleData curRoleData in DataCenter.Ins.enemyPlayer.choosedRole ) 
            {
                foreach ( ItemData_Response itemData in response.list ) 
                {
                    if ( curRoleData.heroID == itemData.herotid ) 
                    {
                        curRoleData.equipList.list.Add( itemData );                                 
                    }
                }

                GlobalMG.Ins.m_PlayDataController.InitHeroEquipment( curRoleData,curRoleData.equipList );

                curRoleData.CalculateHeroAttribute( curRoleData.equipList );
            }
            sendEnterFriendChallangeRequest( RoleInfor.uid );
        }
    }
    private void sendEnterFriendChallangeRequest( int enemyPlayerId ) 
    {
        // The PvP-enter reply is routed through EventMG.ProtocolEvent by protocol id, unlike the
        // notification events above. The handler removes itself on the first reply.
        EventMG.ProtocolEvent.AddFunc( Net.NetProtocol.CP_FRIEND_PVP_ENTER, sendEnterFriendChallangeResponse );//监听服务器返回报文
        Cmd.FriendPvPEnter_Request _Request = new Cmd.FriendPvPEnter_Request();
        _Request.targetuid = enemyPlayerId;
        NetMG.Ins.SendToMainSrv( Net.NetProtocol.CP_FRIEND_PVP_ENTER, _Request );// 向服务器发送请求
    }
    private void sendEnterFriendChallangeResponse( object _Data ) 
    {
        EventMG.ProtocolEvent.DelFunc( Net.NetProtocol.CP_FRIEND_PVP_ENTER, sendEnterFriendChallangeResponse );
        ushort _ret = (ushort)EventData.First( _Data );
        // Only a zero return code starts the level; any other code ends the chain without notice.
        if( _ret == 0 ) 
        {
            EnterLevel();
        }
    }
    private void EnterLevel()
    {   
        // A fixed level index is broadcast with Friend_Challange_Start to whichever listener loads
        // the battle.
        int _TempLevelInfo_idx = 130021001;
        NotificationMG.Ins.Broadcast<int>( AllEvent.Friend_Challange_Start, _TempLevelInfo_idx );
    }
    #endregion

}
