/*
 * First-login panel offering guest play, account login, registration, Facebook login and an email
 * button. Awake fills the labels from localization and adds the bundle version, and Start attaches
 * a click handler to each button. Guest play builds a visitor login request with the device ID and
 * sends it straight to the main server. The other buttons hand off to the login control, the
 * platform manager or the mobile email helper.
 */
using UnityEngine;

public class FirstLoginPanelLogic : MonoBehaviour {

    public GameObject VisitBtn;

    public GameObject AccountLoginBtn;

    public GameObject AccountRegBtn;

    public GameObject FacebookLoginBtn;

    public GameObject EmailBtn;


    public UILabel Visitlabel;

    public UILabel AccountLoginlabel;

    public UILabel AccountReglabel;

    public UILabel FacebookLoginlabel;

    public UILabel NoticeLabel;

    public UILabel EmailLabel;

    public UILabel BundleVersionLabel;
	// Use this for initialization
	void Awake () {
        LabelTextInit();
	}

    void Start()
    {
        UIEventListener.Get(VisitBtn).onClick = OnVisitBtnClick;
        UIEventListener.Get(AccountLoginBtn).onClick = OnAccountLoginBtnClick;
        UIEventListener.Get(AccountRegBtn).onClick = OnAccountRegBtnClick;
        UIEventListener.Get(FacebookLoginBtn).onClick = OnFacebookLoginBtnClick;
        UIEventListener.Get(EmailBtn).onClick = OnEmailBtnClick;
    }
    void OnAccountRegBtnClick(GameObject go)
    {
        // This works the same as on the account login panel: the opened registration panel is kept
        // in the login control's regPanel.
        Singleton<GlobalMG>.Ins.m_LoginControl.regPanel = UiFactory.Ins.ShowUI(UiPrefabName.regPane, false, false,UIEffectType.None,true);
    }

    void OnFacebookLoginBtnClick(GameObject go)
    {
        // The coroutine is started by its name string on PlatformMG, so that name must match a
        // coroutine there that takes one argument, here the login mode.
        PlatformMG.Ins.StartCoroutine("LoginToPlatform",LoginMode.Facebook);
    }
    void OnAccountLoginBtnClick(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_LoginControl.GotoLoginUiPanel();
    }

    void OnVisitBtnClick(GameObject go)
    {
		Cmd.LoginVisitor_Request req = new Cmd.LoginVisitor_Request ();
		req.deviceid = LoginMG.GetDeviceID ();
		BaseMonoMG<NetMG>.Ins.SendToMainSrv (Net.NetProtocol.CP_LOGIN_VISITOR, req);
    }

    void OnEmailBtnClick(GameObject go)
    {
        MobileMG.SendEmail(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
    }


    void LabelTextInit()
    {
        Visitlabel.text = Localization.instance.Get("Button_Login_002");
        AccountLoginlabel.text = Localization.instance.Get("Txt_Login_006");
        AccountReglabel.text = Localization.instance.Get("Button_Login_004");
        NoticeLabel.text = Localization.instance.Get("Txt_Login_004");
        BundleVersionLabel.text = CurrentBundleVersion.version;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
