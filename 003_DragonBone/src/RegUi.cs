/*
 * Runs the registration panel, which also binds a visitor account to a username and password. A
 * register click checks the account name, the first password and that both passwords match. If the
 * stored login mode is Visitor it sends a binding request. Otherwise it connects, and when
 * EndConnect fires it stores the credentials in the shared login info and sends a register
 * request. A login-server failure notification clears all three fields; that listener is added in
 * Awake and removed in OnDestroy.
 */
using UnityEngine;

public class RegUi : MonoBehaviour {

    public GameObject reg;
    public GameObject cancel;
    public GameObject bindingBtn;
    public GameObject cancelBtn2;
    public UIInput accountNameInput;
    public UIInput password_1Input;
    public UIInput password_2Input;

    public UILabel accountName;  //输入的名称
    public UILabel password_1;
    public UILabel password_2;
    public UILabel UseNameLabel;
    public UILabel PasswordLabel;
    public UILabel ResurePasswordLabel;
    public UILabel RegLabel;
    public UILabel CancelLabel;
    public UILabel BindingLabel;
    public UILabel CancelLabel2;

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Login_LoginSrv_Fail, clearUseNameAndPassword);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Login_LoginSrv_Fail, clearUseNameAndPassword);
    }
    void clearUseNameAndPassword()
    {
        accountName.text = string.Empty;
        password_1.text = string.Empty;
        password_2.text = string.Empty;
    }
	// Use this for initialization
	void Start () {
        UIEventListener.Get(reg).onClick = this.OnRegBtnClicked;
        UIEventListener.Get(cancel).onClick = this.OnCancelBtnClicked;
        UIEventListener.Get(bindingBtn).onClick = this.OnBindingBtnClicked;
        // Both cancel buttons share one handler, which hides this panel.
        UIEventListener.Get(cancelBtn2).onClick = this.OnCancelBtnClicked;
        LabelTextInit();
    }
    void LabelTextInit()
    {
        UseNameLabel.text = Localization.instance.Get("Txt_Login_001");
        PasswordLabel.text = Localization.instance.Get("Txt_Login_002");
        ResurePasswordLabel.text = Localization.instance.Get("Txt_Login_003");
        RegLabel.text = Localization.instance.Get("Button_Login_009");
        BindingLabel.text = Localization.instance.Get("Button_Login_011");
        CancelLabel2.text = Localization.instance.Get("Button_Login_008");

    }



    /// <summary>
    /// Prefills the form from outside. The same password goes into both password inputs, so a
    /// prefilled pair passes the match check.
    /// </summary>
    public void SetUserNameAndPassword(string username, string password)
    {
        accountNameInput.text = username;
        password_1Input.text = password;
        password_2Input.text = password;

    }

    private void OnRegBtnClicked(GameObject obj)
    {
       

        // The checks run in order and stop at the first one that fails: empty name, then empty
        // first password, then mismatched passwords.
        if (accountName.text == string.Empty)
        {
         BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.usernameNull));
        }
        else if (password_1.text == string.Empty)
        {
      BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.usernameNull));
        }
        else if (password_1.text != password_2.text)
        {
            // On a mismatch both password fields are emptied so both must be typed again; the name
            // is kept.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.passwordIhconformity));
            password_1.text=string.Empty;
            password_2.text=string.Empty;
        }
        else if (LoginDataMG.getValue("LoginMode") == LoginMode.Visitor.ToString())
        {
            // In visitor mode a register click becomes a binding request and skips the connect
            // step.
            OnBindingBtnClicked(null);
        }
        else
        {
            EventMG.NetEvent.AddFunc(NetEventType.EndConnect, ListenConnect);
            // The handler is registered before ConnectNet, so it is in place whenever the
            // connection ends.
            Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.ConnectNet();
        }

    }

    /// <summary>
    /// When this is called from the binding button, none of OnRegBtnClicked's field checks run
    /// first. The request uses the confirmation password together with the device id.
    /// </summary>
    private void OnBindingBtnClicked(GameObject go)
    {
        Cmd.BindingVisitor_Request tempRequest = new Cmd.BindingVisitor_Request();
        tempRequest.username = accountName.text;
        tempRequest.password = password_2.text;
        tempRequest.deviceid = LoginMG.GetDeviceID();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_BINDING_VISITOR, tempRequest);
    }

    void ListenConnect(object _Obj)
    {
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = accountName.text;
        // The login info and the register request both use the confirmation password. On this path
        // the click handler has already checked that it equals the first password.
        Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password = password_2.text;
        Cmd.Register_Request tempRequest = new Cmd.Register_Request();

        tempRequest.username = accountName.text;
        tempRequest.password = password_2.text;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_REGISTER_AC, tempRequest);
        // Removing itself makes this handler run once per connection.
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
    }





void OnCancelBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    void OnEscBtnClicked(GameObject obj)
    {
        // Hides this panel through UiFactory, the same as the cancel buttons.
        UiFactory.Ins.UnshowUI(this.gameObject);
    }


    // Update is called once per frame
    void Update () {
	
	}
}
