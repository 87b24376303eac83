/*
 * Drives the account login panel: it localizes its labels, shows the stored version and routes
 * button clicks to registration, settings, closing or login. A login click first checks that the
 * account and password labels are not empty. It then subscribes ListenConnect to the network
 * EndConnect event and asks the third-party login manager to connect. When the connection ends,
 * ListenConnect copies the credentials into the shared DataCenter login info, calls AccountLogin
 * and unsubscribes itself. A login-server failure notification, subscribed in Awake and removed in
 * OnDestroy, blanks the password label.
 */
using UnityEngine;

public class LoginUi : MonoBehaviour {

    public GameObject QuickReg;
    public GameObject Reg;
    public GameObject Login;

    public GameObject SetBtn;  //设置按钮
    public GameObject BackBtn; //返回按钮

    public UILabel accountName;
    public UILabel password;

    public UILabel SavePassword;

    public UIInput accountNameInput;
    public UIInput passwordInput;

    public GameObject checkBox;

    public GameObject LoginContent;
    //版本
    public UILabel Version;
    //标签文本
    public UILabel UseNameLabel;
    public UILabel PasswordLabel;
    public UILabel LoginLabel;
    public UILabel QuickRegLabel;
    private void Awake()
    {
        // The listener is added here and removed in OnDestroy, so the notification manager stops
        // calling ClearPassword once this panel is destroyed.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Login_LoginSrv_Fail, ClearPassword);
        LabelTextInit();
    }

    private void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Login_LoginSrv_Fail, ClearPassword);


    }

    private void LabelTextInit()
    {
        UseNameLabel.text = Localization.instance.Get("Txt_Login_001");
        PasswordLabel.text = Localization.instance.Get("Txt_Login_002");
        LoginLabel.text = Localization.instance.Get("Button_Login_007");
        SavePassword.text = Localization.instance.Get("prefabs_59_03");
        // The quick-register caption depends on the stored login mode. Only an exact match with
        // the text of LoginMode.Visitor selects Button_Login_006; any other value, or no value,
        // selects prefabs_57_05.
        if (LoginDataMG.getValue("LoginMode") == LoginMode.Visitor.ToString())
        {
            QuickRegLabel.text = Localization.instance.Get("Button_Login_006");
        }
        else
        {
             QuickRegLabel.text = Localization.instance.Get("prefabs_57_05");
        }       
    }

    private void OnSelectPublicSrv(bool isSelected)
    {

    }

    private void OnSelectPrivateSrv(bool isSelected)
    {

    }

    // Use this for initialization
    void Start() {
        // Stored PlayerPrefs values take priority over the VersionNsLogic defaults. For example,
        // Version "1" and SubVersion 3 give "Version  1.3", with two spaces after the word.
        Version.text = "Version  " + PlayerPrefs.GetString("Version",VersionNsLogic.s_BigVersion) + "." + PlayerPrefs.GetInt("SubVersion", VersionNsLogic.s_subVersion);
       
        InitPasswordAndUseName();
        UIEventListener.Get(QuickReg).onClick = this.OnQuickRegBtnClicked;
        UIEventListener.Get(Reg).onClick = this.OnRegBtnClicked;
        UIEventListener.Get(Login).onClick = this.OnLoginBtnClicked;
        UIEventListener.Get(checkBox).onClick = OnSavePasswordBtnClicked;
        UIEventListener.Get(SetBtn).onClick = this.OnSetBtnClicked;
        UIEventListener.Get(BackBtn).onClick = this.OnBackBtnClicked;

    }


    private void InitPasswordAndUseName()
    {
        // Only the exact string "yes" counts as auto-login. In that case the box is ticked and the
        // inputs keep whatever they hold; otherwise both inputs are emptied and the box is
        // unticked.
        if (Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin == "yes")
        {
            checkBox.GetComponent<UICheckbox>().isChecked = true;
        }
        else
        {
            accountNameInput.text = string.Empty;
            passwordInput.text = string.Empty;
            checkBox.GetComponent<UICheckbox>().isChecked = false;
        }


    }


    private void OnSavePasswordBtnClicked(GameObject obj)
    {
      
    }

    private void OnQuickRegBtnClicked(GameObject obj)
    {
       
        // The created panel is stored as regPanel on the login control, so other code can reach
        // the registration panel opened here.
        Singleton<GlobalMG>.Ins.m_LoginControl.regPanel = UiFactory.Ins.ShowUI(UiPrefabName.regPane, false, false, UIEffectType.None,true);       
    }

    private void OnRegBtnClicked(GameObject obj)
    {


        Singleton<GlobalMG>.Ins.m_LoginControl.regPanel = UiFactory.Ins.ShowUI(UiPrefabName.regPane, false, false, UIEffectType.None, true);
        // Unlike the quick-register path, this path also moves the panel to y 27 and z -40 while
        // keeping its current x.
        Singleton<GlobalMG>.Ins.m_LoginControl.regPanel.transform.localPosition = new Vector3(Singleton<GlobalMG>.Ins.m_LoginControl.regPanel.transform.localPosition.x, 27f, -40f);


    }


    /// <summary>
    /// Generates a new username and password and stores them in the shared login info. It then
    /// sends the register request and starts the platform login with LoginMode.None.
    /// </summary>
    private void OnVisitorBtnClicked(GameObject go)
    {
        string usename = LoginMG.ProduceUserName();
        string paasword = LoginMG.ProduceUserPassword();
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = usename;
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password = paasword;
        Cmd.Register_Request tempRequest = new Cmd.Register_Request();

        tempRequest.username = usename;
        tempRequest.password = paasword;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_REGISTER_AC, tempRequest);
        // StartCoroutine with a string looks the method up by name on PlatformMG, so renaming
        // LoginToPlatform there would break this call without a compile error.
        PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.None);

    }
    /// <summary>
    /// This EndConnect handler runs once: it logs in with the stored login info, then removes
    /// itself so a later connect does not log in again.
    /// </summary>
    private void ListenNet(object _Obj)
    {
        Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();

        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenNet);
    }

    void ClearPassword()
    {
        password.text = string.Empty;
    }

    private void OnLoginBtnClicked(GameObject obj)
    {

        // Both checks compare the label text, not the UIInput fields, against an empty string.
        if (accountName.text == string.Empty)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.usernameNull));
        }
        else if (password.text == string.Empty)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.usernameNull));
        }
        else
        {
            // The handler is registered before ConnectNet, so it is already in place whenever the
            // connection ends.
            EventMG.NetEvent.AddFunc(NetEventType.EndConnect, ListenConnect);
            Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.ConnectNet();
        }

    }
    /// <summary>
    /// The credentials are read from the labels when the connection ends, not when the button was
    /// clicked.
    /// </summary>
    void ListenConnect(object _Obj)
    {
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = accountName.text;
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password = password.text;
        Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();
        // Removing the handler ties it to a single connection, so later EndConnect events do not
        // repeat the login.
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
    }


    private void OnSetBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, true);
    }


    void OnBackBtnClicked(GameObject obj)
    {
        // Asks UiFactory to hide this panel.
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    private void UseNameErrorPop(GameObject obj)
    {

    }

    private void OnStaatGameBtnClick(GameObject obj)
    {

        // Makes the same platform login call, with LoginMode.None, that the visitor path makes
        // after registering.
        PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.None);
    }




    // Update is called once per frame
    void Update()
    {


    }
}
