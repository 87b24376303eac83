/*
 * Runs the start-game screen. Awake fills the localized labels and listens for Refresh_CurrentSrv.
 * The handler for that notification stores the chosen server id in DataCenter, colours the server
 * name by its state and hides the spinner. Start wires the buttons and, half a second later,
 * starts the platform login coroutine if auto login is on. The start button sends the stored
 * server id once and then unhooks itself. GetCurrentSrvId picks the id to log in with from the
 * cached value and the server list.
 */
using UnityEngine;

public class StartGamePanelLogic : MonoBehaviour
{
    public GameObject StartGameBtn;
    public GameObject LoginPlatformBtn;
    public GameObject InfoNode;
    public GameObject SrvBtn;
    public GameObject SetBtn;
    public GameObject SwtichAcountBtn;
    public GameObject EmailBtn;

    public UILabel SrvName;
    public UILabel IntoGameBtnLabel;
    public UILabel NoticeLabel;
    public UILabel SwitchAccountLabel;
    public UILabel EmailBtnLabel;
    public UILabel BundleVersionLabel;

    private int srvSid;
    private Cmd.Balance_Reponse.Server oftenSrv;
    public static bool isActive = true;

    private void Awake()
    {
        LabelTextInit();
        // Removed in OnDestroy.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Refresh_CurrentSrv, this.refreshSrv);
    }

    void Start ()
    {
        UIEventListener.Get(StartGameBtn).onClick = OnStartGameBtnClick;
        UIEventListener.Get(LoginPlatformBtn).onClick = OnLoginPlatformBtnClick;
        UIEventListener.Get(SrvBtn).onClick = OnSrvBtnClick;
        UIEventListener.Get(SetBtn).onClick = OnSetBtnClick;
        UIEventListener.Get(SwtichAcountBtn).onClick = this.OnSwtichAcountBtnClick;
        UIEventListener.Get(EmailBtn).onClick = OnEmailBtnClick;

        Invoke("DelayForThirdLogin", 0.5f);
    }
    void DelayForThirdLogin()
    {
        if (PlatformMG.Ins.GetIfAutoLoginSdk())
        {
            PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.None);
        }
    }
    void OnEnable()
    {
        SoundManager.Ins.PlayBackgroundAudio("Wave/Music/music_login.mp3");
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Refresh_CurrentSrv, this.refreshSrv);
    }

    private void LabelTextInit()
    {
        IntoGameBtnLabel.text = Localization.instance.Get("prefabs_63_01"); 
        NoticeLabel.text = Localization.instance.Get("prefabs_63_02");
        SwitchAccountLabel.text = Localization.instance.Get("Button_Login_005");
        BundleVersionLabel.text = CurrentBundleVersion.version;
    }

    private void refreshSrv(int Sid)
    {
        // Hides the platform login button and enables the server button's collider. The name uses
        // NGUI colour tags: state 0 is grey (maintenance), 1 is green (smooth), and any other
        // value is orange-red (busy). If the id is not in the list, the name and the info node are
        // left unchanged.
        LoginPlatformBtn.SetActive(false);
        SrvBtn.GetComponent<BoxCollider>().enabled = true;

        srvSid = Sid;
        Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId = srvSid;
        oftenSrv = SrvSelect.FindfSrvFromSrvSid(srvSid);

        if (null != oftenSrv)
        {
            switch (oftenSrv.state)
            {
                case 0: SrvName.text = "[7e7e7e]" + oftenSrv.name + "[-]"; break; //维护
                case 1: SrvName.text = "[89E100]" + oftenSrv.name + "[-]"; break; //流畅
                default: SrvName.text = "[F74301]" + oftenSrv.name + "[-]"; break; //繁忙
            }
            InfoNode.SetActive(true);
        }

        MoreMessageSpin.Ins.Hide();
    }

    private void OnStartGameBtnClick(GameObject go)
    {
        // Sends the selection, then removes this handler, so further clicks send nothing.
        Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvSelectSend(Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId);

        //进游戏按钮 删除事件监听
        UIEventListener.Get(StartGameBtn).onClick -= OnStartGameBtnClick;
    }

    private void OnLoginPlatformBtnClick(GameObject go)
    {
        PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.None);
    }

    private void OnSrvBtnClick(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.srvSelectPanel, false, UIEffectType.None);
    }

    private void OnSetBtnClick(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, true, UIEffectType.PopOut);
    }

    private void OnSwtichAcountBtnClick(GameObject go)
    {
        GlobalMG.Ins.m_LoginControl.mainLoginPanel = UiFactory.Ins.ShowUI(UiPrefabName.NewMainLoginPanel, false, true, UIEffectType.None, true);
    }

    private void OnEmailBtnClick(GameObject go)
    {
        MobileMG.SendEmail("","","","","");
    }

    //这里是为了切换账号时 领取服务器列表后奇怪的问题 读档时默认登录上一次的账号
    //解决办法是切换账号时再登陆一次当前使用的账号
    private void ListenConnect(object _Obj)
    {
        // One-shot: resends the server selection on an EndConnect event, then removes itself from
        // that event.
        Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvSelectSend(Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId);
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, this.ListenConnect);
    }

    /// <summary>
    /// 获取要登陆的服务器ID
    /// 1. 先从缓存读取服务器ID，一定要判断是否属于服务器列表，如果不是的话，选择服务器列表里第一个可用的服务器
    /// 2. 拉取服务器列表之后，如果没有找到默认服务器ID，登陆列表中第一个可用的服务器
    /// 3. 没有可用的服务器，服务器ID = 0
    /// </summary>
    /// <returns>服务器ID</returns>
    public static int GetCurrentSrvId()
    {
        //先处理SrvID为0时的情况
        int SrvID = 0;
        // Worked cases with servers sid 3 (state 0) and sid 7 (state 1): with no cache it returns
        // 7; a cached 3 is in the list and is returned as is; a cached 9 is not, so 7 is returned.
        // With no server in state 1 and no cache, 0 fails the list check unless some server has
        // sid 0, and the first listed sid is returned. An empty list gives 0, and a cached value
        // that is not a number makes int.Parse throw.
        if (LoginDataMG.getValue("srv_sid") == string.Empty)
        {
            foreach (Cmd.Balance_Reponse.Server ss in Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList)
            {
                if (ss.state == 1)
                {
                    SrvID = ss.sid;
                    return SrvID;
                }
            }
        }
        else
        {
            string str = LoginDataMG.getValue("srv_sid");
            SrvID = int.Parse(str);
        }
        //缓存读取到服务器ID后，需要判断列表里是否有这个ID
        if (!IsContainsSevId(SrvID))
        {
            foreach (Cmd.Balance_Reponse.Server ss in Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList)
            {
                if (ss.state == 1)
                {
                    SrvID = ss.sid;
                    return SrvID;
                }
            }
            SrvID = 0;
        }

        if (SrvID == 0 && Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Count > 0 )
        {
            SrvID = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList[0].sid;
        }
        return SrvID;
    }

    private static bool IsContainsSevId(int srvId)
    {
        // A linear scan for a server whose sid matches.
        foreach (var item in Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList)
        {
            if (item.sid == srvId)
            {
                return true;
            }
        }
        return false;
    }

    void Update()
    {
    }

}
