/*
 * Holds process-wide references to the game's controllers and drives their startup, app pause and
 * focus handling, and shutdown. Initialize starts EventMG, fills each controller field from that
 * type's static Initialize call, then initialises several singletons; until it runs, those fields
 * are null. The pause and focus handlers read m_SetController and m_TimeMG and skip that work
 * while those fields are null. Release shuts down the network and other managers and finally calls
 * Dispose, which clears m_MainScene and deposes a set of singletons.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

/**
 * 全局数据管理
 */
public class GlobalMG : Singleton<GlobalMG>
{
    public IPlayDataController m_PlayDataController;


    public IMainScene m_MainScene;
    public ILevelControl m_LevelControl;                //关卡广播控制
    public ILoginControl m_LoginControl;                //登陆广播控制
    public IFriendController m_FriendController;        //好友广播控制
    public IChatMsgController m_ChatMsgController;      //聊天广播控制
    public IAwardController m_AwardController;          //奖励广播控制
    public ISetController m_SetController;              //设置广播控制
    public IAchievementController m_AchievementController;  //成就广播控制
    public IVIPController m_VIPController;  //vip广播控制
    public PopBoxController m_PopBoxController;         //提示条广播控制
    public IChargeController m_ChargeController;         //充值广播控制
	public DataUpdatePanel m_DataUpdatePanel;        // 资源文件热更新
    public IThirdPlatformLoginController m_IThirdPlatformLoginMG; //第三方登陆管理

    public bool isNormalStart;

    public TimeMG m_TimeMG;

    public QuestMG m_QuestMG = new QuestMG();

    #region 方法

    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        // Runs before any controller is created; the calls in this method run strictly in the
        // order written, so moving this line moves event setup relative to every controller below.
        BaseMonoMG<EventMG>.Ins.Init();

        m_PlayDataController = PlayDataControllerMG.Initialize();

        m_LoginControl = LoginMG.Initialize();

        m_MainScene = MainSceneMG.Initialize();
        m_LevelControl = LevelControlMG.Initialize();
        m_FriendController = FriendControllerMG.Initialize();
        m_ChatMsgController = ChatMsgController.Initialize();
        m_AwardController = AwardControllerMG.Initialize();
        m_SetController = SetControllerMG.Initialize();
        m_AchievementController = AchievementControllerMG.Initialize();
        m_VIPController = VIPControllerMG.Initialize();
        m_PopBoxController = PopControllerMG.Initialize();
        m_ChargeController = ChargeController.Initialize();
		m_DataUpdatePanel = DataUpdatePanel.Initialize();
        m_IThirdPlatformLoginMG = ThirdPlatformLoginMG.Initialize();
        Singleton<PanelJumpMG>.Ins.Init();
        Singleton<QuestMG>.Ins.Init();
        Singleton<GameEventMG>.Ins.Init();
        Singleton<GuideMG>.Ins.Init();
    }

    //app进入后台和返回	
	public void OnApplicationPause(bool isPause)
	{
	    Singleton<LoseFocus>.Ins.OnFocus(!isPause);
	    // m_SetController is only assigned by Initialize, so a pause that arrives before that
	    // skips re-reading the saved settings instead of throwing.
	    if (Singleton<GlobalMG>.Ins.m_SetController!=null)
	    {
	        Singleton<GlobalMG>.Ins.m_SetController.ReadSetSaveInfo();
	    }
        if (!isPause)
        {
            // Runs only on resume (isPause false); Unity's string overload of StartCoroutine looks
            // up a coroutine method named EnterPause on the PlatformMG instance, so renaming that
            // method breaks this call without a compile error.
            PlatformMG.Ins.StartCoroutine("EnterPause");
        }
	}
    //app得到或者失去输入焦点
    public void OnApplicationFocus(bool bFocus)
    {
		Singleton<LoseFocus>.Ins.OnFocus (bFocus);
		if (Singleton<GlobalMG>.Ins.m_SetController!=null)
		{
			Singleton<GlobalMG>.Ins.m_SetController.ReadSetSaveInfo();
		}
        // m_TimeMG is not assigned in this class; until something sets it, regaining focus
        // refreshes neither the server time nor NetMG's come-back flag.
        if (bFocus && m_TimeMG != null)
        {
            m_TimeMG.getSrvTime();
            BaseMonoMG<NetMG>.Ins.setComeBackFromBackGround();
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        // Prints the screen size and operating system through DebugEx on every call and changes no
        // state.
        DebugEx.PrintInfo("Screen Info ", "W = " + Screen.width + ",H = " + Screen.height);
        DebugEx.PrintInfo("System ", SystemInfo.operatingSystem);
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Release()
    {
        BaseMonoMG<NetMG>.Release();
        LoginMG.Release();
        ChargeController.Release();
        DebugEx.Release();
        Singleton<QuestMG>.Ins.Release();
        Singleton<GameEventMG>.Ins.Release();
        Singleton<GuideMG>.Ins.Release();
        Singleton<HeroShopMG>.Ins.Release();
        DataUpdatePanel.Release();
        Dispose();
    }

    private void Dispose()
    {
        m_MainScene = null;
        Singleton<HeroShopMG>.Depose();
        Singleton<PanelJumpMG>.Depose();
        Singleton<QuestMG>.Depose();
        Singleton<GameEventMG>.Depose();
    }
    #endregion
}
