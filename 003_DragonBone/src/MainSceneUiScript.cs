/*
 * Drives the main city screen. It binds each building, menu and resource button to the panel or
 * server request it opens. It keeps the gold, token, energy, corps, VIP, hero-slot and
 * fighting-capacity displays in step with player data, and holds the draggable scene and its
 * parallax layers inside the background. Awake subscribes the refresh handlers to NotificationMG
 * and EventMG events and starts the chat poll, and OnDestroy removes the same subscriptions and
 * stops that poll. Start caches child objects, wires click handlers and runs each refresh once, in
 * an order where later steps read what earlier ones cached. Update runs a local energy-recovery
 * countdown every frame and, once DragPlace is found, clamps the scene; several buttons share one
 * half-second click cooldown, and some methods are reached only by name through Invoke,
 * InvokeRepeating or StartCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClientProtocol;
using Cmd;
using Net;
using UnityEngine;

/// <summary>
/// 主界面中的UI挂载
/// </summary>
public class MainSceneUiScript : MonoBehaviour
{
    // 角色名字
    public UILabel RoleName;
    // 角色名字背板
    public UISprite RoleNameBackGround;
    // 商店按钮
    public GameObject StoreBtn;
    // 至尊之塔
    public GameObject Wujinzhita;
    // 矿坑
    public GameObject Kuangkeng;
    // 竞技场
    public GameObject Jinjichang;
    // 试炼场
    public GameObject Shilianchang;
    // 停止新手引导按钮
    public GameObject BtnExitTuto;

    #region //---主城界面
    // 世界Boss
    public GameObject WorldBoss;
    // 福利活动
    public GameObject BenefitActivity;
    // 神秘商店
    public GameObject MysteryShop;
    // 酒馆
    public GameObject Jiuguang;
    // 勇者迷宫
    public GameObject BraveMaze;
    // 熔炉
    public GameObject RongLu;
    // 祈祷
    public GameObject QiDao;
    // 角斗场
    public GameObject Coliseum;
    // 远征
    public GameObject Yuanzheng;
    #endregion

    #region//---引导
    /// <summary>
    /// Clicking it opens FriendPanel through OnFriendClicked.
    /// </summary>
    public GameObject Friend;
    #endregion

    #region//---用于坐标移动
    /// <summary>
    /// Draggable foreground layer. Each Update clamps its x to the background edges and derives the
    /// other layers' positions from it; SetLocalPosition and SetMainSceneBoxCanDrag also act on it.
    /// </summary>
    public GameObject Scene;
    /// <summary>
    /// Parallax layer whose x is recomputed every Update as Scene's x times midMoveScale.
    /// </summary>
    public GameObject MiddleScene;
    public GameObject MiddleScene2;
    /// <summary>
    /// Parallax layer whose x is Scene's x times mid_3_MoveScale.
    /// </summary>
    public GameObject MiddleScene3;
    /// <summary>
    /// Parallax layer whose x is Scene's x times FarMoveScale.
    /// </summary>
    public GameObject FarScene;
    // 摄像机
    public Camera mCamera;
    #endregion

    // 头像边框
    public GameObject headPortraitPane;
    // 右上角菜单
    public GameObject rightTopMenu;
    // 英雄1
    public GameObject Hero1;
    // 英雄2
    public GameObject Hero2;
    // 英雄3
    public GameObject Hero3;
    // 英雄4
    public GameObject Hero4;
    /// <summary>
    /// 充值金币按钮
    /// </summary>
    public GameObject ChargeGoldBtn;
    /// <summary>
    /// 充值代币按钮
    /// </summary>
    public GameObject ChargeTokenBtn;
    /// <summary>
    /// 充值战力按钮
    /// </summary>
    public GameObject ChargeFightCapacityBtn;
    /// <summary>
    /// 聊天窗口
    /// </summary>
    public GameObject ChatBtn;

    #region 体力与军团

    /// <summary>
    /// Corps experience bar. UpdateCropsLv fills it with experience divided by the amount needed
    /// for the current level, capped at 1.
    /// </summary>
    public UISlider CropsSlider;
    /// <summary>
    /// Shows the corps experience as a whole-number percentage.
    /// </summary>
    public UILabel CropsBarLaber;
    public UILabel CropsLvLaber;
    /// <summary>
    /// Energy bar. UpdateEnergy fills it with current energy divided by defaultEnergy, capped at 1.
    /// </summary>
    public UISlider Energyslider;
    public UILabel EnergyBarLaber;
    /// <summary>
    /// Countdown to the next energy point. It is shown only while energy is under defaultEnergy.
    /// </summary>
    public UILabel EnergyTimeCounterLaber;

    /// <summary>
    /// Energy cap for the current corps level, read once in Start. It is the denominator of the
    /// energy bar and the threshold for the recovery countdown.
    /// </summary>
    private int defaultEnergy;

    /// <summary>
    /// UpdateFightingCapacity writes the summed capacity of the chosen heroes here.
    /// </summary>
    public UILabel FightCapacityLaber;

    #endregion

    /// <summary>
    /// VIP
    /// </summary>
    public GameObject VIPBtn;
    /// <summary>
    /// 体力充值按钮
    /// </summary>
    public GameObject EnergyChargeBtn;
    /// <summary>
    /// 军团信息按钮
    /// </summary>
    public GameObject CropsBtn;

    #region 国际化

    /// <summary>
    /// LabelTextInit fills this label with localized text in Awake, like the other labels in this
    /// region.
    /// </summary>
    public UILabel CropsLabel;

    /// <summary>
    /// 锦绣之庭
    /// </summary>
    public UILabel JinjichangLabel;
    /// <summary>
    /// 启祷
    /// </summary>
    public UILabel QidaoLabel;
    /// <summary>
    /// 熔炉
    /// </summary>
    public UILabel RongluLabel;
    /// <summary>
    /// 破界之塔
    /// </summary>
    public UILabel WujinzhitaLabel;
    /// <summary>
    /// 试炼场
    /// </summary>
    public UILabel ShilianchangLabel;
    /// <summary>
    /// 世界Boss
    /// </summary>
    public UILabel WorldBossLabel;
    /// <summary>
    /// 英雄迷宫
    /// </summary>
    public UILabel MazeLabel;
    /// <summary>
    /// 角斗场
    /// </summary>
    public UILabel ColiseumLabel;
    /// <summary>
    /// 神秘商店
    /// </summary>
    public UILabel MysteryStoreLabel;
    /// <summary>
    /// 远征
    /// </summary>
    public UILabel YuanzhengLabel;
    #endregion

    // 背景层移动比例
    public float midMoveScale;
    public float mid_2_MoveScale;
    public float mid_3_MoveScale;
    /// <summary>
    /// These multipliers are applied to Scene's x in Update. For example, FarMoveScale 0.2 with
    /// Scene at x -300 puts FarScene at -60.
    /// </summary>
    public float FarMoveScale;

    // 金币显示
    private UILabel Gold;
    // 代币显示
    private UILabel Token;
    // VIP等级显示
    private UILabel VIP;

    // 上一次点击购买道具时的时间
    private float m_LastBuyItemTime = 0.0f;
    // 背板拖拽区域
    private GameObject[] HeroCheckBox = new GameObject[4];

    /// <summary>
    /// Per-slot objects, indexed 0 to 3 to match Hero1 to Hero4, filled by findResourceSlot.
    /// CanOutFight is the background shown on a slot that holds no hero.
    /// </summary>
    private GameObject[] CanOutFight = new GameObject[4];
    private GameObject[] levelBg = new GameObject[4];
    /// <summary>
    /// Per-slot experience bars, driven by UpdateRoleExpSlider.
    /// </summary>
    private UISlider[] ExpSlider = new UISlider[4];
    private UILabel[] laber = new UILabel[4];
    /// <summary>
    /// Hero1 to Hero4 gathered in slot order, so click handlers can find a slot index by comparing
    /// objects.
    /// </summary>
    private GameObject[] Hero = new GameObject[4];
    /// <summary>
    /// findResourceSlot replaces this with the EnergyRecover setting. The 300 stays only if an
    /// earlier lookup in that try block throws.
    /// </summary>
    public int EnergyCdTime = 300;//默认的cd时间，前面的值在面板销毁时会被清零，造成服务器判断不通过

    // 出战英雄头像槽
    private RoleHeadIamgeAnimation[] _HeroStorageSlots = new RoleHeadIamgeAnimation[4];
    // 横向菜单项
    private GameObject[] HorizontalmenuItems = new GameObject[RightTopMenuScript.HorizontalItemCount];
    // 竖向菜单项
    private GameObject[] VerticalmenuItems = new GameObject[RightTopMenuScript.VerticalItemCount];
    // 每像素单位
    private float m_flocalUnitsPerPixel = 1f;

    //背板拖拽区域
    private GameObject DragPlace;
    // 战力显示
    private int m_FightCapacity = 0;
    /// <summary>
    /// Fighting capacity captured once in Start, after the first recompute.
    /// CommitFightingCapacityToSrv compares against it to decide whether to report to the server.
    /// </summary>
    private int temp_FightCapacity = 0;
    
    // 配置表
    private HeroRewordConfig m_Config;
    
    // 背景的宽度
    private float Bg_Width;

    //活动时间
    private UnityEngine.Transform BenefitActivitytf;
    // 主角Head按钮
    public UISprite ReheadBg;
    /// <summary>
    /// Player head button images. SetRoleHeadIconInfo fills in the frame and the icon.
    /// </summary>
    public UITexture ReheadIcon;
    /// <summary>
    /// Red-point overlay on the head button. The HeadIconUnlock notice toggles it.
    /// </summary>
    public UITexture ReheadIconRedPoint;

    // 服务器时间
    public UILabel m_lblServerTimeText;
    /// <summary>
    /// UnpdateServerTime refreshes this every 60 seconds.
    /// </summary>
    public UILabel m_lblServerTimeValue;

    #region NGUI Built-in Awake

    /*
     * NGUI Build-in Function
	 */
    void Awake()
    {
        // Sets every localized building label and the server-time caption before any event handler
        // is registered.
        LabelTextInit();
        // Every listener added here has a matching removal in OnDestroy. Adding one without the
        // other leaves a handler pointing at a destroyed object.
        NotificationMG.Ins.AddListener(AllEvent.Role_Head_Icon_Change, SetRoleHeadIconInfo);
        NotificationMG.Ins.AddListener(AllEvent.Gold_Update, UpdateGold);
        NotificationMG.Ins.AddListener(AllEvent.Token_Update, UpdateToken);
        NotificationMG.Ins.AddListener(AllEvent.Energy_Update, UpdateEnergy);
        NotificationMG.Ins.AddListener(AllEvent.Energy_Recover_Update_HasSend, HasSendReset);
        NotificationMG.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, UpdateHeroHeadImage);
        NotificationMG.Ins.AddListener(AllEvent.Out_Fight_Hero_Grid_Open, SetHeroGridActive);
        NotificationMG.Ins.AddListener(AllEvent.Hide_MainScene, _HideMainScene);
        NotificationMG.Ins.AddListener(AllEvent.Show_MainScene, _ShowMainScene);
        NotificationMG.Ins.AddListener<NoticeType>(AllEvent.Menu_Notice_Update, UpdateAchievementNotice);
        NotificationMG.Ins.AddListener(AllEvent.Role_Attribute_Change, UpdateFightingCapacity);
        NotificationMG.Ins.AddListener(AllEvent.Role_Exp_Or_Level_Change, UpdateRoleExpSlider);
        NotificationMG.Ins.AddListener(AllEvent.Charge_Token_Success, UpdateVIP);
        NotificationMG.Ins.AddListener(AllEvent.Update_Mercenary_Group_Lv, UpdateCropsLv);
        NotificationMG.Ins.AddListener<int>(AllEvent.On_Complete_Running_Login, OnCompleteRunningLoginEvent);
        NotificationMG.Ins.AddListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
        NotificationMG.Ins.AddListener<RedPointType>(AllEvent.Sync_Red_Point_State_Show, SyncRedPointStateShow);
        // Quest data changes go through UpdateData, which rebroadcasts Menu_Notice_Update so the
        // quest red point is recomputed.
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, UpdateData);
        // A JumpToAppointUI event triggers the fighting-capacity sync to the server.
        EventMG.GameEvent.AddFunc(GameEventType.JumpToAppointUI,CommitFightingCapacityToSrv);

        // This must run before Start, because OnAllClick reads RunningLoginBtn, which this call
        // assigns.
        runningLoginSet();
        // The chat red point starts hidden until a Chat_Show_Red_Point event says otherwise.
        OnShowChatRedPoint(false);
        // Starts the repeating chat poll. The first request goes out at once because the initial
        // delay is 0.
        this.getNewMsgOnTime();
    }

    /// <summary>
    /// Handles server red-point sync. Only RPT_LIFE has an effect: it toggles the red point on the
    /// QiDao building.
    /// </summary>
    private void SyncRedPointStateShow(RedPointType type)
    {
        switch (type)
        {
            case RedPointType.RPT_LIFE:
                Transform redStob = this.QiDao.transform.FindChild("RedPointSprite");

                if (redStob != null)
                {
                    // A type missing from S2CRedPointMap counts as false, so the point is hidden.
                    if (Singleton<DataCenter>.Ins.S2CRedPointMap.ContainsKey(type)
                        && Singleton<DataCenter>.Ins.S2CRedPointMap[type])
                    {
                        redStob.gameObject.SetActive(true);
                    }
                    else
                    {
                        redStob.gameObject.SetActive(false);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Mirrors Awake: every subscription made there is removed here.
    /// </summary>
    void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener(AllEvent.Role_Head_Icon_Change, SetRoleHeadIconInfo);
        NotificationMG.Ins.RemoveListener(AllEvent.Gold_Update, UpdateGold);
        NotificationMG.Ins.RemoveListener(AllEvent.Token_Update, UpdateToken);
        NotificationMG.Ins.RemoveListener(AllEvent.Energy_Update, UpdateEnergy);
        NotificationMG.Ins.RemoveListener(AllEvent.Energy_Recover_Update_HasSend, HasSendReset);
        NotificationMG.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, UpdateHeroHeadImage);
        NotificationMG.Ins.RemoveListener(AllEvent.Out_Fight_Hero_Grid_Open, SetHeroGridActive);
        NotificationMG.Ins.RemoveListener(AllEvent.Hide_MainScene, _HideMainScene);
        NotificationMG.Ins.RemoveListener(AllEvent.Show_MainScene, _ShowMainScene);
        NotificationMG.Ins.RemoveListener<NoticeType>(AllEvent.Menu_Notice_Update, UpdateAchievementNotice);
        NotificationMG.Ins.RemoveListener(AllEvent.Role_Attribute_Change, UpdateFightingCapacity);
        NotificationMG.Ins.RemoveListener(AllEvent.Role_Exp_Or_Level_Change, UpdateRoleExpSlider);
        NotificationMG.Ins.RemoveListener(AllEvent.Charge_Token_Success, UpdateVIP);
        NotificationMG.Ins.RemoveListener(AllEvent.Update_Mercenary_Group_Lv, UpdateCropsLv);
        NotificationMG.Ins.RemoveListener<int>(AllEvent.On_Complete_Running_Login, OnCompleteRunningLoginEvent);
        NotificationMG.Ins.RemoveListener<bool>(AllEvent.Chat_Show_Red_Point, OnShowChatRedPoint);
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, UpdateData);
        // Tells the UI system the main scene panel is disabled. This pairs with the enable posted
        // by OnShowMainScene.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.MainScene);
        EventMG.GameEvent.DelFunc(GameEventType.JumpToAppointUI, CommitFightingCapacityToSrv);
        NotificationMG.Ins.RemoveListener<RedPointType>(AllEvent.Sync_Red_Point_State_Show, SyncRedPointStateShow);
        // Stops the getNewMessage poll started in Awake.
        this.cancelGetNewMsg();
    }
    /// <summary>
    /// 设置角色头像信息
    /// </summary>
    private void SetRoleHeadIconInfo()
    {
        // Looks up the head-icon config by the player's headIconID. If none is found, the head
        // button keeps its current images.
        MercenaryHeadConfig config = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.headIconID);
        if (config != null)
        {
            // The frame sprite follows the config's quality; for example, quality 3 gives
            // "slot_3_1".
            ReheadBg.spriteName = "slot_" + config.Quality + "_1";

            TexTexture texture = TextureAtlasMG.Ins.getTextureByName(config.ImageIcon, config.ImageAtlas);
            // The icon is left unchanged if the atlas has no such texture.
            if (texture != null)
            {
                texture.setUITexture(ReheadIcon);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // The role name is filled in only when login data exists.
        if (Singleton<DataCenter>.Ins.mGameLoginLogicData != null) {
		RoleName.text = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.role_Name;
		}

		//----动态调整名子面板的长度----
		Vector3 _size = new Vector3(0, 0);
        _size = NGUIMath.CalculateRelativeWidgetBounds(RoleName.transform).size;
        _size.x *= RoleName.transform.localScale.x;
        _size.x += 50;
		
        // Falls back to the Camera child of "UI Root (2D)" when no camera was set in the
        // Inspector.
        if (mCamera == null)
            mCamera = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").GetComponent<Camera>();

        // 获取从uigeneratetool的节点
        GameObject uiRoot2D = GameObject.Find("UI Root (2D)");
        if (uiRoot2D != null)
        {
            UIRoot tmproot = uiRoot2D.GetComponent<UIRoot>();
            // Scale from screen pixels to UI units. Update multiplies half the screen width by it
            // to get the drag limit in the scene's units.
            m_flocalUnitsPerPixel = tmproot.GetPixelSizeAdjustment(Screen.height);
        }
        // Energy cap for the corps level. It must be set before UpdateEnergy below, which divides
        // by it.
        defaultEnergy = PlayDataControllerMG.GetLimitEnergyByLv(Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel);
		
        // The VIP label is cached here because UpdateVIP writes to it.
        VIP = VIPBtn.transform.FindChild("Label").GetComponent<UILabel>();
		// Registers OpenSystem so that unlocking a hero-slot system opens the matching grid.
		Singleton<SystemMG>.Ins.SetSystemOpenDelegate(OpenSystem);
        // The order below matters. OnAllClick caches BenefitActivitytf, which the GetEnergy notice
        // inside findMenuItem reads. findResourceSlot fills the slot arrays that SetHeroGridActive
        // and UpdateHeroHeadImage index.
        OnAllClick();
        findMenuItem();
        findResourceSlot();
        SetHeroGridActive();
        UpdateHeroHeadImage();
        UpdateGold();
        UpdateToken();        
        UpdateEnergy();
        UpdateVIP();
        UpdateCropsLv();
        // Called by name after half a second, so renaming OnShowMainScene breaks the call without
        // a compile error.
        Invoke("OnShowMainScene", 0.5f);

        //初始化战斗力
        temp_FightCapacity = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity;


        // A NewGuideMainScene component must sit on this object, or the Initialize call throws.
        var newguide = this.GetComponent<NewGuideMainScene>();
        newguide.Initialize();
        // Publishes this instance in DataCenter so other code can reach the main scene UI.
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene = this;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Tuto_On_Switch_Main_Scene);

        // 发送请求体力
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_ENERGY, null);

        // 初始化平台控件
        var thirdplat = PlatformMG.Ins.ShowThirdPlatTool();
        // When a platform tool is returned, it is reparented under Store/Offset at a fixed local
        // position with unit scale.
        var content = this.transform.FindChild("Store/Offset").gameObject;
        if (thirdplat != null)
        {
            thirdplat.transform.parent = content.transform;
            thirdplat.transform.localPosition = new Vector3(-423.0f, -200.0f, 0);
            thirdplat.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        // 世界广播消息
        var prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/WorldBroadcastPanel", typeof(GameObject)) as GameObject;
        // The world broadcast panel is added under the 2D UI root at y 224 and z -2500.
        var obj = NGUITools.AddChild(GameObject.Find("UI Root (2D)"), prefab);
        obj.transform.localPosition = new Vector3(0.0f, 224.0f, -2500.0f);

        SetRoleHeadIconInfo();
        // The red-point overlay reuses the "slot_6_1" frame from IconAtlas and is scaled to 26 by
        // 26.
        TexTexture texture1 = TextureAtlasMG.Ins.getTextureByName("slot_6_1", "IconAtlas");
        if (texture1 != null)
        {
            texture1.setUITexture(ReheadIconRedPoint);
            var localScale = ReheadIconRedPoint.transform.localScale;
            localScale.x = localScale.y = 26f;
            ReheadIconRedPoint.transform.localScale = localScale;
        }

        // The first server-time refresh runs after 0.3 s, then every 60 s. The string must match
        // the method name UnpdateServerTime exactly.
        InvokeRepeating("UnpdateServerTime", 0.3f, 60.0f);
    }

    void UnpdateServerTime()
    {
        // Server time is seconds since the Unix epoch, added to 1970-01-01 UTC; for example, 3600
        // becomes 01:00 UTC on that day.
        int sec = TimeMG.Instance().getCurrentServerTime();
        System.DateTime dt = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime newTime = dt.AddSeconds(sec);
        m_lblServerTimeValue.text = UnityUtility.FormatTimeHMString(newTime);
    }

    /// <summary>
    /// 国际化
    /// </summary>
    private void LabelTextInit()
    {
        // Keys are looked up in Localization. The expedition label uses its own key instead of the
        // prefabs_66 series.
        CropsLabel.text = Localization.instance.Get("prefabs_66_01");
        JinjichangLabel.text = Localization.instance.Get("prefabs_66_02");
        QidaoLabel.text = Localization.instance.Get("prefabs_66_03");
        RongluLabel.text = Localization.instance.Get("prefabs_66_04");
        WujinzhitaLabel.text = Localization.instance.Get("prefabs_66_05");
        ShilianchangLabel.text = Localization.instance.Get("prefabs_66_06");
        WorldBossLabel.text = Localization.instance.Get("prefabs_66_07");
        MazeLabel.text = Localization.instance.Get("prefabs_66_08");
        ColiseumLabel.text = Localization.instance.Get("prefabs_66_09");
        MysteryStoreLabel.text = Localization.instance.Get("prefabs_66_10");
        YuanzhengLabel.text = Localization.instance.Get("ranshaoyuanzheng");

        this.m_lblServerTimeText.text = Localization.instance.Get("Server_Time");
    }

    /// <summary>
    ///[当界面出来后发送事件让界面Enabled,引导才能正确显示]
    /// </summary>
    private void OnShowMainScene()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.MainScene, EventHandleType.Immediately);
    }
    /// <summary>
    /// 菜单按钮挂事件
    /// </summary>
    private void OnAllClick()
    {
        // Each button gets one onClick delegate. Assigning with "=" replaces any handler set
        // earlier on that object.
        UIEventListener.Get(StoreBtn).onClick = OnStoreBtnClicked;
        UIEventListener.Get(Wujinzhita).onClick = OnBtnWujinzhitaClicked;
        UIEventListener.Get(Kuangkeng).onClick = OnBtnKuangkengClicked;
        UIEventListener.Get(BenefitActivity).onClick = OnTransferBtnClicked;
        UIEventListener.Get(Jinjichang).onClick = OnBtnJinjichangClicked;
        UIEventListener.Get(Shilianchang).onClick = OnBtnShilianchangClicked;
        UIEventListener.Get(MysteryShop).onClick = OnBtnShopClicked;
        UIEventListener.Get(Jiuguang).onClick = OnBtnJiuguangClicked;
        UIEventListener.Get(BraveMaze).onClick = OnBtnBraveMazeClicked;
        UIEventListener.Get(RongLu).onClick = OnBtnRongLuClicked;
        UIEventListener.Get(QiDao).onClick = OnBtnQiDaoClicked;
        UIEventListener.Get(WorldBoss).onClick = OnWorldBossBtnClicked;
        UIEventListener.Get(Coliseum).onClick = OnBtnColiseumPanelClicked;
        UIEventListener.Get(Yuanzheng).onClick = OnBtnYuanzhengClicked;
        UIEventListener.Get(Hero1).onClick = OnSelfBtnClicked;
        UIEventListener.Get(Hero2).onClick = OnSelfBtnClicked;
        UIEventListener.Get(Hero3).onClick = OnSelfBtnClicked;
        UIEventListener.Get(Hero4).onClick = OnSelfBtnClicked;
        UIEventListener.Get(ChargeGoldBtn).onClick = OnChargeGoldBtnClicked;
        UIEventListener.Get(ChargeTokenBtn).onClick = OnChargeTokenBtnClicked;
        UIEventListener.Get(ChargeFightCapacityBtn).onClick = OnChargeFightCapacityBtnClicked;
        // The chat button uses the tavern handler, including its JiuGuan system gate.
        UIEventListener.Get(ChatBtn).onClick = OnBtnJiuguangClicked;
        UIEventListener.Get(VIPBtn).onClick = OnVIPBtnClicked;
        UIEventListener.Get(EnergyChargeBtn).onClick = OnEnergyChargeBtnClicked;
        UIEventListener.Get(CropsBtn).onClick = OnCropsBtnClicked;
        UIEventListener.Get(Friend).onClick = OnFriendClicked;
        UIEventListener.Get(BtnExitTuto).onClick = StopAllExit;

        Transform root = this.gameObject.transform.Find("BottomRight/OffSet");
        // RunningLoginBtn was assigned in Awake by runningLoginSet.
        if (RunningLoginBtn != null)
        {
            UIEventListener.Get(RunningLoginBtn).onClick = OnRunningdayLogin;
        }

        // The online award and benefit activity buttons are looked up under BottomRight/OffSet,
        // and each is wired only if found.
        Transform btnOnlineAward = root.Find("BtnOnlineAward");
        if (btnOnlineAward != null)
        {
            UIEventListener.Get(btnOnlineAward.gameObject).onClick = OnlineAwardClick;
        }

        // Kept in a field because the GetEnergy notice later toggles its RedPoint child.
        BenefitActivitytf = root.Find("BtnBenefitActivity");
        if (BenefitActivitytf != null)
        {

            UIEventListener.Get(BenefitActivitytf.gameObject).onClick = OnBtnBenefitActivityClicked;
        }
    }
    private GameObject RunningLoginBtn = null;
    /// <summary>
    /// Once the whole login run is complete, the daily-login button is hidden. Otherwise its Sprite
    /// child is shown while today's reward is unclaimed and hidden after.
    /// </summary>
    private void runningLoginSet()
    {
        Transform root = this.gameObject.transform.Find("BottomRight/OffSet");
        this.RunningLoginBtn = root.Find("BtnRunningdayLogin").gameObject; ;

        if (Singleton<RunningDaysLoginData>.Ins.isRunningLoginComplete())
        {
            RunningLoginBtn.SetActive(false);
        }
        else if (!Singleton<RunningDaysLoginData>.Ins.isTodayRewardRecevied())
        {
            RunningLoginBtn.transform.FindChild("Sprite").gameObject.SetActive(true);
        }
        else
        {
            RunningLoginBtn.transform.FindChild("Sprite").gameObject.SetActive(false);
        }
    }

    private void StopAllExit(GameObject go)
    {

    }


    /// <summary>
    /// 获得一些重要组件
    /// </summary>
    private void findResourceSlot()
    {
        // Any missing child throws inside this try. The catch only logs, so everything after the
        // failing lookup stays unfilled.
        try
        {
            Hero[0] = Hero1;
            Hero[1] = Hero2;
            Hero[2] = Hero3;
            Hero[3] = Hero4;
            // Background width in parent units: the BackGround child's x scale times Scene's x
            // scale, for example 2000 × 1 = 2000. Update recomputes it each frame.
            Bg_Width = Scene.transform.FindChild("BackGround").localScale.x * Scene.transform.localScale.x;
            DragPlace = GameObject.Find("DragPlace");
            // The gold and token labels are found through the global "States" object, not under
            // this transform.
            Gold = GameObject.Find("States").transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>();
            Token = GameObject.Find("States").transform.FindChild("Token").FindChild("Label").GetComponent<UILabel>();

            // For each of the four hero slots, caches the checkbox sprite, empty-slot background,
            // level background, level label and experience bar.
            for (int i = 0; i < 4; i++)
            {
                HeroCheckBox[i] = Hero[i].transform.FindChild("FrontGroundPanel").FindChild("Sprite").gameObject;
                CanOutFight[i] = Hero[i].transform.FindChild("Background").gameObject;
                levelBg[i] = Hero[i].transform.FindChild("FrontGroundPanel").FindChild("bgLevel").gameObject;
                laber[i] = Hero[i].transform.FindChild("FrontGroundPanel").FindChild("LevelLabel").GetComponent<UILabel>();
                ExpSlider[i] = Hero[i].transform.FindChild("FrontGroundPanel").FindChild("Exp").GetComponent<UISlider>();
            }
            for (int i = 0; i < _HeroStorageSlots.Length; i++)
            {
                string temp_Name = i.ToString();
                // Head slot i is the child named by its index, "0" to "3", under
                // HeadPortraitPane/offset/Slots.
                _HeroStorageSlots[i] = base.transform.Find("HeadPortraitPane/offset/Slots").transform.FindChild(temp_Name).GetComponent<RoleHeadIamgeAnimation>() as RoleHeadIamgeAnimation;
            }

            // This is the last step in the try, so EnergyCdTime keeps its default of 300 if any
            // earlier lookup throws.
            EnergyCdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EnergyRecover").Value;
        }
        catch (Exception ex)
        {
            DebugEx.Error("Data Error,Please Update New Version " + ex.Message);
        }
    }
    /// <summary>
    /// 找到九个菜单项
    /// </summary>
    private void findMenuItem()
    {
        // Horizontal items are found and wired first, then vertical ones.
        findHorizontalMenuItem();
        findVerticalMenuItem();
    }
    /// <summary>
    /// 找到主界面上方菜单项
    /// </summary>
    private void findHorizontalMenuItem()
    {
        GameObject menuitemGrid = null;
        // FindChildTraversing searches below this transform for GridLayer. Menu items are its
        // children named menuItem1, menuItem2 and so on, each holding an ItemBtn.
        UnityUtility.FindChildTraversing(transform, "GridLayer", ref menuitemGrid);
        for (int i = 0; i < HorizontalmenuItems.Length; i++)
        {
            string MenuitemName = "menuItem" + (i + 1);
            string ButtonName = "ItemBtn";
            HorizontalmenuItems[i] = menuitemGrid.transform.FindChild(MenuitemName).FindChild(ButtonName).gameObject;
            // Refreshes one notice per item, offset from NoticeType.hireHero: item 0 refreshes
            // hireHero, item 1 the next enum value, and so on.
            UpdateAchievementNotice((NoticeType)(i + NoticeType.hireHero));
            UIEventListener.Get(HorizontalmenuItems[i]).onClick = OnHorizontalMenuItemsClicked;
        }
    }
    /// <summary>
    /// 找到主界面左方菜单
    /// </summary>
    private void findVerticalMenuItem()
    {
        GameObject menuitemGrid = null;
        UnityUtility.FindChildTraversing(transform, "GridLayer", ref menuitemGrid);
        for (int i = 0; i < VerticalmenuItems.Length; i++)
        {
            string MenuitemName = "menuItem" + (i + 1);
            string ButtonName = "ItemBtn";
            VerticalmenuItems[i] = menuitemGrid.transform.FindChild(MenuitemName).FindChild(ButtonName).gameObject;
            // This loop refreshes notices starting from NoticeType value 0, one per item.
            UpdateAchievementNotice((NoticeType)i);
            UIEventListener.Get(VerticalmenuItems[i]).onClick = OnVerticalMenuItemsClicked;
        }
    }

    /// <summary>
    /// Quest data changed. The Quest notice is recomputed through the same Menu_Notice_Update
    /// broadcast that other sources use.
    /// </summary>
    private void UpdateData(object _Obj)
    {
        NotificationMG.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Quest);
    }

    /// <summary>
    /// 改变菜单的红点显示
    /// </summary>
    /// <param name="type"></param>
    private void UpdateAchievementNotice(NoticeType type)
    {
        // Each notice type maps to a fixed target: Log to horizontal index 5, Quest to index 2,
        // hireHero to index 0, plus the VIP button, the benefit-activity button and the head
        // button.
        switch (type)
        {
            case NoticeType.Log:
                if ((HorizontalmenuItems[5].GetComponent<MenuItemSlot>() != null))
                {
                    // The Log notice count is the number of mails in mEmailItemList.
                    HorizontalmenuItems[5].GetComponent<MenuItemSlot>().SetNotice(Singleton<DataCenter>.Ins.mEmailItemList.Count);
                }
                break;
            case NoticeType.Achieve:
                break;
            case NoticeType.Quest:
                // Counts quests in QuestState.Achieve; for example, three achievable quests set
                // the notice to 3.
                int count = 0;
                //检测有没有可操作的任务
                foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
                {
                    if (item.Value._QuestState == QuestState.Achieve)
                    {
                        count++;
                    }
                }
                if (HorizontalmenuItems[2].GetComponent<MenuItemSlot>() != null)
                {
                    HorizontalmenuItems[2].GetComponent<MenuItemSlot>().SetNotice(count);
                }
                break;
            case NoticeType.hireHero:
                if ((HorizontalmenuItems[0].GetComponent<MenuItemSlot>() != null))
                {
                    HorizontalmenuItems[0].GetComponent<MenuItemSlot>().SetNotice(Singleton<DataCenter>.Ins.mCanHireHeroNum);
                }
                break;
            case NoticeType.VipAward:
                // Checks activity ids 170001001 to 170001010. The first one with an unclaimed
                // reward lights the VIP red point and returns, so later ids are not checked.
                for (int id = 1; id <= 10; id++)
                {
                    int activityId = 170001000 + id;
                    ActivityConfig config = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(activityId);
                    if (VIPPanelLogic.haventReward(config))
                    {
                        VIPBtn.transform.FindChild("RedPoint").gameObject.SetActive(true);
                        return;
                    }
                }
                // Reached only when none of the ten activities has an unclaimed reward.
                VIPBtn.transform.FindChild("RedPoint").gameObject.SetActive(false);
                break;
            case NoticeType.GetEnergy:
                // The red point follows activity 170008001 first. Activity 170008002 is consulted
                // only when the first shows nothing, so either one with pending sub-items lights
                // it. If both configs are missing, the red point is left as it was.
                bool isShowing = false;
                ActivityConfig configEnergycard = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170008001);
                if (configEnergycard != null)
                {
                    int count1 = BenefitActivityData.s_Instance.ActivitySubItemCount(configEnergycard.Type);
                    isShowing = count1 > 0;
                    BenefitActivitytf.FindChild("RedPoint").gameObject.SetActive(isShowing);
                }
                if (!isShowing)
                {
                    ActivityConfig configEnergyrefresh = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170008002);
                    if (configEnergyrefresh != null)
                    {
                        int count2 = BenefitActivityData.s_Instance.ActivitySubItemCount(configEnergyrefresh.Type);
                        isShowing = count2 > 0;
                        BenefitActivitytf.FindChild("RedPoint").gameObject.SetActive(isShowing);
                    }
                }
                break;
            case NoticeType.HeadIconUnlock:
                // Shows the head button's red point when MainSceneNotice reports a newly unlocked
                // icon.
                ReheadIconRedPoint.gameObject.SetActive(MainSceneNotice.CheckHeadIconNewUnlock());
                break;
            default:
                break;
        }
    }



    /// <summary>
    /// 更新物品槽里图片
    /// </summary>
    private void InitHeroStorageData()
    {
        // Slots with a chosen hero get an animated head built from the hero's id, quality and
        // evolve stars. Slots beyond the chosen count are reset.
        for (int i = 0; i < _HeroStorageSlots.Length; i++)
        {
            if (i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count)//有此数据
            {
                _HeroStorageSlots[i].createItemAnimationGO(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].heroID, Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].GetQuality(), Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].GetEvoloveStar());
            }
            else
            {
                _HeroStorageSlots[i].ResetItemAnimationData();
            }
        }
    }

    //体力相关
    /// <summary>
    /// 更新体力
    /// </summary>  
    private void UpdateEnergy()
    {
        // The label reads current/cap, for example "45/60".
        if (EnergyBarLaber != null)
        {
            EnergyBarLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY) + "/" + defaultEnergy;
        }

        // Energy above the cap pins the bar at full. Otherwise the fill is energy/cap; for
        // example, 45/60 gives 0.75.
        if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY) > defaultEnergy)
        {
            Energyslider.sliderValue = 1;
        }
        else
        {
            Energyslider.sliderValue = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY) * (1.0f / defaultEnergy);
        }
    }

    //军团经验条
    /// <summary>
    /// 更新军团经验
    /// </summary>
    private void UpdateCropsLv()
    {
        // Below corps level 1 nothing is updated, and the bar and labels keep their previous
        // values.
        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel < 1)
        {
            return;
        }

        if (EnergyBarLaber != null)
        {
            CropsLvLaber.text = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel.ToString();
        }

        // Experience needed for the current level. The bar fills as exp/maxExp and is pinned at 1
        // above it.
        var maxExp = UnityUtility.GetCorpsLevelUpExpNeeded(Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel);
        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsExp > maxExp)
        {
            CropsSlider.sliderValue = 1;
        }
        else
        {
            // The percentage text is not capped. For example, 450 of 1000 shows 45%, while 1200 of
            // 1000 shows 120% with the bar full.
            CropsSlider.sliderValue = Singleton<DataCenter>.Ins.m_PlayerData._CorpsExp * (1.0f / maxExp);
        }
        // 增加百分比显示
        CropsBarLaber.text = ((int)((Singleton<DataCenter>.Ins.m_PlayerData._CorpsExp * 100) / ((float)maxExp))) + "%";
    }
    /// <summary>
    /// 设置体力恢复倒计时时间
    /// </summary>
    private void HasSendReset()
    {

    }
    /// <summary>
    /// 设置倒计时的时间
    /// </summary>
    private void UpdateEnergyRecoverTimeCounter()
    {
        // Skipped until player data and the network manager exist, and also while the energy
        // currency item is absent.
        if (Singleton<DataCenter>.Ins.m_PlayerData == null || BaseMonoMG<NetMG>.Ins == null)
        {
            return;
        }

        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyItemIExeist(ResourceType.ENERGY))
        {
            return;
        }

        try
        {
            // The countdown runs only while energy is under the cap. At or above the cap, the
            // label is hidden.
            if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY) < defaultEnergy)
            {
                EnergyTimeCounterLaber.transform.gameObject.SetActive(true);

                // When the timer runs out, it restarts at the EnergyRecover setting, one energy is
                // added to the local currency count, and the bar is refreshed.
                if (Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime <= 0)
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime =
                        Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EnergyRecover").Value;
                    var tempEnergy = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);
                    Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.ENERGY, tempEnergy + 1);
                    UpdateEnergy();
                }

                EnergyTimeCounterLaber.text = UnityUtility.GetFormatedTimeCountStringNoHour(Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime);

                // A non-positive value is only reached here if the EnergyRecover setting itself is
                // zero or less. In that case the timer is clamped to 0 and the label hidden.
                if (Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime <= 0)
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime = 0;
                    EnergyTimeCounterLaber.transform.gameObject.SetActive(false);
                    return;
                }
                // This runs once per frame from Update, so subtracting deltaTime counts down real
                // seconds; for example, at 60 fps, 300 seconds takes about 18000 frames.
                Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime -= Time.deltaTime;
            }
            else
            {
                EnergyTimeCounterLaber.transform.gameObject.SetActive(false);
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged, and that frame's countdown step is skipped.
            DebugEx.Error("Data Error,Please Update New Version " + ex.Message);
        }
    }
    void OnApplicationPause(bool paused)
    {
    }
    /// <summary>
    /// 更新主角金币
    /// </summary>
    private void UpdateGold()
    {
        // Gold and Token are null until findResourceSlot caches them, so events arriving before
        // Start leave the text unchanged.
        if (Gold != null)
        {
            Gold.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
        }
    }
    /// <summary>
    /// 更新代币
    /// </summary>
    private void UpdateToken()
    {
        if (Token != null)
        {
            Token.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
        }
    }
    /// <summary>
    /// 更新vip等级
    /// </summary>
    private void UpdateVIP()
    {
        // Shows "VIP" plus the level, for example "VIP3". The VIP label must already be cached by
        // Start.
        VIP.text = "VIP" + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
    }
    private void OnShowChatRedPoint(bool show)
    {
        // Expects ChatBtn to have a RedPoint child. Awake calls this with false before Start runs.
        GameObject red = this.ChatBtn.transform.FindChild("RedPoint").gameObject; ;
        red.SetActive(show);
    }

    private void getNewMessage()
    {
        // Requests chat messages from the server, passing the value ChatMsgController returns from
        // lastTimeMsgYouRead.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_TALK, ChatMsgController.instance.lastTimeMsgYouRead());
    }

    private void getNewMsgOnTime()
    {
        // The poll interval, in whole seconds, comes from the ChatRefreshCD setting.
        // Convert.ToInt32 throws if that value cannot be converted.
        int seconds = System.Convert.ToInt32(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ChatRefreshCD").Value);
        // Called by name, so the string must match getNewMessage.
        this.InvokeRepeating("getNewMessage", 0.0f, seconds);
    }

    private void cancelGetNewMsg()
    {
        // Cancels only the getNewMessage repeat, not the server-time repeat.
        this.CancelInvoke("getNewMessage");
    }

    /// <summary>
    /// 开启系统
    /// </summary>
    /// <param name="SystemType"></param>
    private void OpenSystem(MaimSceneMenuType SystemType)
    {
        // Maps each hero-slot unlock to a grid index: first to 0, second to 1, third to 2, fourth
        // to 3. Other system types are ignored.
        switch (SystemType)
        {
            case MaimSceneMenuType.SystemFirstHero:
                Singleton<GlobalMG>.Ins.m_MainScene.OpenOutFightHeroGrid(0);
                break;
            case MaimSceneMenuType.SystemSecondHero:
                Singleton<GlobalMG>.Ins.m_MainScene.OpenOutFightHeroGrid(1);
                break;
            case MaimSceneMenuType.SystemThirdHero:
                Singleton<GlobalMG>.Ins.m_MainScene.OpenOutFightHeroGrid(2);
                break;
            case MaimSceneMenuType.SystemFourth:
                Singleton<GlobalMG>.Ins.m_MainScene.OpenOutFightHeroGrid(3);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 更新头像
    /// </summary>
    public void UpdateHeroHeadImage()
    {
        // Filled slots show the hero's level and hide the empty background. Empty slots show the
        // background and hide the level background, experience bar and level label.
        for (int i = 0; i < 4; i++)
        {
            if (i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count)
            {
                laber[i].enabled = true;
                laber[i].text = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level.ToString();
                CanOutFight[i].SetActive(false);
            }
            else
            {
                CanOutFight[i].SetActive(true);
                levelBg[i].SetActive(false);
                ExpSlider[i].gameObject.SetActive(false);
                laber[i].enabled = false;
            }
        }

        // Refreshing the heads also recomputes fighting capacity and the experience bars, since
        // both read choosedRole.
        UpdateFightingCapacity();
        UpdateRoleExpSlider();
    }
    /// <summary>
    /// 更新英雄经验值
    /// </summary>
    private void UpdateRoleExpSlider()
    {
        for (int i = 0; i < 4; i++)
        {
            if (i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count)
            {
                // The experience table key is 110000000 plus the hero level; for example, level 25
                // reads key 110000025.
                int expkey = 110000000 + Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]._Level;
                int levelexp = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(expkey).LevelExp;
                // Experience above the level requirement pins the bar at full. Otherwise the fill
                // is exp/required; for example, 300 of 1200 gives 0.25.
                if (Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub > levelexp)
                {
                    ExpSlider[i].sliderValue = 1;
                }
                else
                {
                    ExpSlider[i].sliderValue = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].exptub * (1.0f / levelexp);
                }
            }
        }
    }
    /// <summary>
    /// 刷新战斗力
    /// </summary>
    private void UpdateFightingCapacity()
    {
        // Sums the fighting capacity of the chosen heroes. With no chosen heroes the loop never
        // runs, so the label keeps its previous text while the total is 0.
        int uiFightCapacity = 0; //战力数据
        int count = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count;

        for (int i = 0; i < count; i++)
        {
            uiFightCapacity += Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i].fightingCapacity;
            FightCapacityLaber.text = uiFightCapacity.ToString();
        }

        // The summed value is written back to player data, and UpFightingCapacity is posted only
        // when the value changed.
        if (Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity != uiFightCapacity)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity = uiFightCapacity;
            EventMG.GameEvent.PostEvent(GameEventType.UpFightingCapacity);
        }

        // The change popup shows the difference; for example, going from 1200 to 1350 shows 150.
        // It is skipped while m_FightCapacity is 0, which covers the first call after Start.
        if (m_FightCapacity != uiFightCapacity && m_FightCapacity != 0)
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopFightChangedBox,
                MsgAlertType.kNone, new CombatEventData(uiFightCapacity - m_FightCapacity), null, null);

        m_FightCapacity = uiFightCapacity;
    }

    private void CommitFightingCapacityToSrv(object aObj)
    {
        // Only jumps whose argument reads as PanelType.MainScene are handled.
        PanelType _type = (PanelType)(int)aObj;
        if (_type == PanelType.MainScene)
        {
            // Reports to the server only when the current capacity differs from the value captured
            // in Start.
            if (temp_FightCapacity != Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity)
            {
                var data = new FtCap_Request();
                data.ftcap = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_SYNC_FTCAP, data);
            }
        }
    }

    /// <summary>
    /// 遍历英雄，如果英雄出战，则固定头像格
    /// </summary>
    private void SetHeroGridActive()
    {
        // A slot whose grid is open in mOutFightGrid hides its checkbox sprite. A locked slot
        // shows it.
        for (int i = 0; i < 4; i++)
        {
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i])
            {
                HeroCheckBox[i].SetActive(false);
            }
            else
            {
                HeroCheckBox[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// 横向菜单
    /// </summary>
    /// <param name="obj"></param>
    private void OnHorizontalMenuItemsClicked(GameObject obj)
    {
        // Shared half-second cooldown: a click at Time.time 10.0 sets the mark to 10.5, and any
        // guarded click up to 10.5 is ignored. The same field guards the vertical menu, the mine
        // and the hero slots.
        if (m_LastBuyItemTime >= Time.time)
        {
            return;
        }

        m_LastBuyItemTime = Time.time + 0.5f;
        // Removes the item's UI effect before dispatch. The clicked object must carry a
        // MenuItemSlot.
        obj.GetComponent<MenuItemSlot>().DeleteUiEffect();
        // Dispatches on the parent's name, menuItem1 to menuItem9, so renaming a menu node in the
        // prefab disconnects its action.
        switch (obj.transform.parent.name)
        {
            case "menuItem1":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_RoleSystem_Clicked();
                break;
            case "menuItem2":
                // Started by name. The coroutine shows a spinner and later jumps to the backpack.
                StartCoroutine("OnQueueEditBtnClicked");
                break;
            case "menuItem3":
                UiFactory.Ins.ShowModalUI(UiPrefabName.QuestPanel);
                break;
            case "menuItem4":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Friend_Clicked();
                break;
            case "menuItem5":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Rank_Clicked();
                break;
            case "menuItem6":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Log_Clicked();
                break;
            case "menuItem7":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Settting_Clicked();
                break;
            case "menuItem8":
                // The final skill panel is gated by its system. When the system is closed, the
                // cooldown has already been spent.
                if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, true))
                {
                    return;
                }
                UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel);
                break;
            case "menuItem9":
                // 跳转至email渠道
                MobileMG.SendEmail(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 竖向菜单
    /// </summary>
    /// <param name="obj"></param>
    private void OnVerticalMenuItemsClicked(GameObject obj)
    {
        if (m_LastBuyItemTime >= Time.time)
        {
            return;
        }

        m_LastBuyItemTime = Time.time + 0.5f;
        obj.GetComponent<MenuItemSlot>().DeleteUiEffect();
        // Only menuItem4 has an action. The first three cases do nothing.
        switch (obj.transform.parent.name)
        {
            case "menuItem1":
              
                break;
            case "menuItem2":
                break;
            case "menuItem3":
                break;
            case "menuItem4":
                Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Achievement_Clicked();
                break;
            default:
                break;
        }
    }
    private void OnBtnWujinzhitaClicked(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.SwitchIn, true);
    }
    //福利活动
    private void OnBtnBenefitActivityClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.BenefitActivityPanel, false, UIEffectType.PopOut);
    }
    private void OnRunningdayLogin(GameObject obj )
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.RunningdaysLogin, true, UIEffectType.PopOut);
    }
    //已完成签到
    private void OnCompleteRunningLoginEvent (int _dayNum)
    {
        // Hides the whole button once the login run is complete, or only its Sprite once today's
        // reward is received.
        if (Singleton<RunningDaysLoginData>.Ins.isRunningLoginComplete())
        {
            RunningLoginBtn.SetActive(false);
        }
        else if (Singleton<RunningDaysLoginData>.Ins.isTodayRewardRecevied())
        {
            RunningLoginBtn.transform.FindChild("Sprite").gameObject.SetActive(false);
        }
    }
    private void OnlineAwardClick(GameObject obj)
    {
        // Opens the online award panel only when OnlineAwardScript.CanClick allows it.
        if (OnlineAwardScript.CanClick())
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.OnlineAward, true, UIEffectType.PopOut);
        }
    }


    void OnEnable()
    {
        // Runs on first activation and again each time _ShowMainScene reactivates this object.
        Main.PlayMainSceneMusic();
    }

    /// <summary>
    /// 矿坑
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnKuangkengClicked(GameObject obj)
    {
        // The system gate is checked before the cooldown, so a refused click does not start the
        // cooldown.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Kuangkeng, true))
        {
            return;
        }

        if (m_LastBuyItemTime >= Time.time)
        {
            return;
        }
        m_LastBuyItemTime = Time.time + 0.5f;

        UiFactory.Ins.ShowUI(UiPrefabName.AbyssMine, false, false, UIEffectType.SwitchIn, true);
    }
    /// <summary>
    /// 商店
    /// </summary>
    /// <param name="obj"></param>
    private void OnStoreBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, true, UIEffectType.SwitchIn);
    }
   

    private void OnTransferBtnClicked(GameObject obj)
    {
        // The benefit activity building opens the risk menu through m_MainScene.
        Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Risk_Clicked();
    }
    /// <summary>
    /// open arena window
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnJinjichangClicked(GameObject obj)
    {
        // If the arena system is closed, nothing opens.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Jinjichang, true))
        {
            return;
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengePanel, true, UIEffectType.SwitchIn);
    }
    /// <summary>
    /// 打开更换英雄背包
    /// </summary>
    /// <param name="obj">哪个英雄按钮</param>
    private void OnSelfBtnClicked(GameObject obj)
    {
        if (m_LastBuyItemTime >= Time.time)
        {
            return;
        }

        m_LastBuyItemTime = Time.time + 0.5f;

        // The loop starts at 1, so Hero1 is never refused for a locked grid. Any other slot whose
        // grid is closed shows alert 210100036 plus its index; for example, Hero3 gives 210100038.
        for (int i = 1; i < Hero.Length; i++)
        {
            if (obj == Hero[i] && !Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i])
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal, 
                    MsgAlertType.kNone, new CombatEventData(210100036 + i) , null, null);
                return;
            }
        }

        // A slot opens the backpack only if a hero occupies it. Clicking an open but empty slot
        // does nothing, though the cooldown is spent.
        if (obj == Hero1 && Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 0)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 0;
        }
        else if (obj == Hero2 && Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 1)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 1;
        }
        else if (obj == Hero3 && Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 2)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 2;
        }
        else if (obj == Hero4 && Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count > 3)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 3;
        }
        else
        {
            return;
        }

		// CurrentSelectHero has been set to the clicked slot before the backpack opens.
		UiFactory.Ins.ShowModalUI(UiPrefabName.HeroBackPack, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// 是否确认解锁扩展阵容
    /// </summary>
    private void SecondConfirmOpenLock()
    {

    }

    /// <summary>
    /// 开启试练场
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnShilianchangClicked(GameObject obj)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Shilianchang, true))
        {
            return;
        }
        Singleton<ArcadeMG>.Ins.ShowArcadePanel(true);
    }
    /// <summary>
    /// 开启神秘商店
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnShopClicked(GameObject obj)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.MysteryStore, true))
        {
            return;
        }


        // The panel is put into Store mode right after it is created.
        var panel = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel);
        panel.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.Store);

    }
    /// <summary>
    /// 酒馆
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnJiuguangClicked(GameObject obj)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.JiuGuan, true))
        {
            return;
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.None);
    }
    /// <summary>
    /// 开启勇者迷宫
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnBraveMazeClicked(GameObject obj)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.BraveMaze, true))
        {
            return;
        }

        UiFactory.Ins.ShowModalUI(UiPrefabName.MazePanel, true, UIEffectType.PopOut);
    }

    /// <summary>
    /// 开启熔炉
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnRongLuClicked(GameObject obj)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Blacksmith, true))
        {
            return;
        }
        // The UI state is set to Blacksmith before the panel opens. Choosing a hero in its bag
        // calls EnterRonglu with that hero's id.
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.Blacksmith);
        GameObject blacksmithPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.TieJiangPuPanel, true, UIEffectType.SwitchIn);

        blacksmithPanel.GetComponent<HeroBagLogic>().mheroSlotCallback = EnterRonglu;
    }

    private void EnterRonglu(int heroID)
    {
        // Stores the chosen hero for the blacksmith panel, then opens the furnace panel without a
        // transition.
        BlacksmithRolePanelScript.SetselectHeroId(heroID);
        UiFactory.Ins.ShowModalUI(UiPrefabName.RongluPanel, false, UIEffectType.None);
    }

    /// <summary>
    /// 祈祷
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnQiDaoClicked(GameObject obj)
    {
        // Prayer only sends CP_LOAD_BLESSING; no panel is opened here.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Prayer, true))
        {
            return;
        }
        // 发送祈祷信息
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_BLESSING,null);
    }
    /// <summary>
    /// 开启角斗场
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnColiseumPanelClicked(GameObject go)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Coliseum, true))
        {
            return;
        }
        // Coliseum data is loaded from the server through ColiseumPanelLogic; no panel is opened
        // directly here.
        ColiseumPanelLogic.LoadDataFromSrv();
    }

    

    /// <summary>
    /// 开启远征
    /// </summary>
    /// <param name="obj"></param>
    private void OnBtnYuanzhengClicked(GameObject obj)
    {
        if (Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Yuanzheng, true))
        {
            // Opens the panel first, then requests expedition data.
            UiFactory.Ins.ShowModalUI(UiPrefabName.YuanzhengPanel);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_LOAD_EXPEDITION, null);
        }
    }

    private void OnBtnBaoshiClicked(GameObject obj)
    {
        // Sets the GEM system state before showing the jewel panel.
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.GEMSystem);
        UiFactory.Ins.ShowUI(UiPrefabName.JewelPanel, true, true, UIEffectType.SwitchIn, true);

    }

    /// <summary>
    /// 好友
    /// </summary>
    /// <param name="obj"></param>
    private void OnFriendClicked(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.FriendPanel, true, true, UIEffectType.SwitchIn, true);
    }

    /// <summary>
    /// 加载队列系统
    /// </summary>
    /// <returns></returns>
    private IEnumerator OnQueueEditBtnClicked()
    {
        // Shows the spinner and waits one frame. It then switches to the role system state and
        // calls JumpToBackPack by name after 0.5 s.
        MoreMessageSpin.Ins.Show();
        yield return null;
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.RoleSystem);
        Invoke("JumpToBackPack", 0.5f);
        yield return null;
    }

    /// <summary>
    /// 寻找BackPack
    /// </summary>
    private void JumpToBackPack()
    {
        PanelJumpMG.Ins.JumpByPanelType(PanelType.BackPack, null);
    }
    /// <summary>
    /// 充值金币
    /// </summary>
    /// <param name="obj"></param>
    private void OnChargeGoldBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.DigGoldPanel, true, true, UIEffectType.PopOut, true);
    }


    private void OnChargeTokenBtnClicked(GameObject obj) {
        UiFactory.Ins.ShowUI(UiPrefabName.ChargePanel, true, true, UIEffectType.SwitchIn, true);
    }

    private void OnChargeFightCapacityBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.FightCapacityPanel, true, true, UIEffectType.PopOut, true);
    }
    /// <summary>
    /// VIP按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnVIPBtnClicked(GameObject go)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.VIPPanel, true, true, UIEffectType.SwitchIn, true);
    }
    /// <summary>
    /// 体力充值处理
    /// </summary>
    /// <param name="go"></param>
    private void OnEnergyChargeBtnClicked(GameObject go)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.EnergyMenuPanel, true, true, UIEffectType.PopOut, true);
    }
    /// <summary>
    /// 军团信息
    /// </summary>
    /// <param name="obj"></param>
    private void OnCropsBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.MercenaryInfoPanel);
    }
    /// <summary>
    /// wrold boss btn
    /// </summary>
    /// <param name="obj"></param>
    private void OnWorldBossBtnClicked(GameObject obj)
    {
        if (Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.WorldBoss, true))
        {
            Singleton<WorldBossMG>.Ins.ShowWorldBossPanel();
        }
    }

    /*
     *  触控限制范围的计算，刚好超过背景图片之外，保证遮挡的正确性
     *  矫正触控范围，考虑到手机实际分辨率  
     */
    void Update()
    {
        // The energy countdown runs every frame, even before DragPlace is found. The drag clamp
        // below waits for DragPlace.
        UpdateEnergyRecoverTimeCounter();
        if (DragPlace == null)
        {
            return;
        }

        //touch pos limit-bv--------
        Bg_Width = Scene.transform.FindChild("BackGround").localScale.x * Scene.transform.localScale.x;

        // Scene's y and z are pinned to -4.8 and -3 each frame; only x moves.
        Vector3 _TempPos = new Vector3(0, -4.8f, -3);

        // Half the screen width in UI units. The scene may slide by the gap between this and half
        // the background width; for example, 640 and 1000 give a limit of 360, so x -500 becomes
        // -360.
        float screenWidth = Screen.width * 0.5f * m_flocalUnitsPerPixel;
        if (Scene.transform.localPosition.x <= -Mathf.Abs(screenWidth - Bg_Width / 2))
        {
            _TempPos.x = -Mathf.Abs(screenWidth - Bg_Width / 2);
        }
        else if (Scene.transform.localPosition.x >= Mathf.Abs(screenWidth - Bg_Width / 2))
        {
            _TempPos.x = +Mathf.Abs(screenWidth - Bg_Width / 2);
        }
        else
        {
            _TempPos.x = Scene.transform.localPosition.x;
        }

        Scene.transform.localPosition = _TempPos;

        // The parallax layers follow Scene's clamped x at their own scales. Their y is forced to 0
        // and their z kept.
        MiddleScene.transform.localPosition = new Vector3(
            Scene.transform.localPosition.x * midMoveScale,
            0,
            MiddleScene.transform.localPosition.z);
        MiddleScene3.transform.localPosition = new Vector3(
            Scene.transform.localPosition.x * mid_3_MoveScale,
            0,
            MiddleScene3.transform.localPosition.z);
        FarScene.transform.localPosition = new Vector3(
            Scene.transform.localPosition.x * FarMoveScale,
            0,
            FarScene.transform.localPosition.z);
    }
    private void _HideMainScene()
    {
        // Deactivating this object stops Update. _ShowMainScene reactivates it, and OnEnable then
        // plays the music again.
        this.gameObject.SetActive(false);
    }
    private void _ShowMainScene()
    {
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// 给newguide用的接口 
    /// </summary>
    /// <param name="_MoveX"></param>
    public void SetLocalPosition(float _MoveX, UITweener.OnFinished _CallBack)
    {
        // Tweens Scene's x to _MoveX over one second, keeping y and z, and calls _CallBack when
        // finished. Update still clamps x every frame, so a target past the edge stops at the
        // limit.
        Vector3 targetPos = Scene.transform.localPosition;
        targetPos.x = _MoveX;
        TweenPosition tween = TweenPosition.Begin(Scene.gameObject, 1.0f, Scene.transform.localPosition, targetPos);
        tween.onFinished = _CallBack;
    }

    /// <summary>
    /// 给newguide用的接口
    /// </summary>
    public void SetMainSceneBoxCanDrag(bool canDrag)
    {
        // Enables or disables the UIDraggablePanel on Scene, which lets the guide lock dragging.
        Scene.GetComponent<UIDraggablePanel>().enabled = canDrag;
    }

    #endregion
}
