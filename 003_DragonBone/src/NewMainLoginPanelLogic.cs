/*
 * Runs the first login screen, which offers visitor, account, Facebook and email buttons. Awake
 * localizes the labels and subscribes setLoginState to Refresh_Main_Login_Panel, so each broadcast
 * of that notification reapplies the visitor-mode visibility. Start wires the buttons, shows the
 * stored username and applies that state once. Visitor login sends the device id straight to the
 * main server, account login opens the login panel, and Facebook login starts the platform login
 * coroutine.
 */
using UnityEngine;

public class NewMainLoginPanelLogic : MonoBehaviour {
    public GameObject GridLayerNode;

    public GameObject VistorLoginBtn;
    public GameObject AccountLoginBtn;
    public GameObject FacebookLoginBtn;
    public GameObject EmailBtn;
    public UILabel VistorLoginlabel;
    public UILabel AccountLoginlabel;
    public UILabel FacebookLoginLabel;
    public UILabel NoticeLabel;
    public UILabel Account;
    public UILabel VisitorNoticeLabel;
    public UILabel EmailLabel;
    public UILabel BundleVersionLabel;  //bundle版本
    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Refresh_Main_Login_Panel, setLoginState);
        LabelTextInit();
    }

    // Use this for initialization
    void Start ()
    {
        UIEventListener.Get(VistorLoginBtn).onClick = OnVistorLoginBtnClick;
        UIEventListener.Get(AccountLoginBtn).onClick = OnAccountLoginBtnClick;
        UIEventListener.Get(FacebookLoginBtn).onClick = OnFacebookLoginBtnClick;
        UIEventListener.Get(EmailBtn).onClick = OnEmailBtnClick;
        Account.text = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName;
        setLoginState();
       
    }

    void OnDestroy()
    {
        // Unsubscribing here keeps later refresh broadcasts from reaching a destroyed panel.
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Refresh_Main_Login_Panel, setLoginState);
    }
    void OnVistorLoginBtnClick(GameObject go)
    {
        // Visitor login carries no credentials; the request holds only the device id from LoginMG.
        Cmd.LoginVisitor_Request tempRequest = new Cmd.LoginVisitor_Request();
        tempRequest.deviceid = LoginMG.GetDeviceID();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_LOGIN_VISITOR, tempRequest);
    }

    void OnAccountLoginBtnClick(GameObject go)
    {
        // The opened panel is stored as loginPanel on the login control so other code can reach
        // it.
        Singleton<GlobalMG>.Ins.m_LoginControl.loginPanel = UiFactory.Ins.ShowUI(UiPrefabName.loginPane, false, true, UIEffectType.None, true);
    }

    void OnFacebookLoginBtnClick(GameObject go)
    {
        // LoginToPlatform is started by name on PlatformMG, here with LoginMode.Facebook.
        PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.Facebook);
       
    }

    void OnEmailBtnClick(GameObject go)
    {

        MobileMG.SendEmail("","","","","");
     
    }
    void setNoticeLabelState()
    {

       
    }

    void setLoginState()
    {
        // Any stored mode other than Visitor, including no stored mode, hides the visitor button
        // and its notice.
        if(LoginDataMG.getValue("LoginMode") != LoginMode.Visitor.ToString())
        {
            VistorLoginBtn.SetActive(false);
            VisitorNoticeLabel.gameObject.SetActive(false);
        }
        else
        {
            VistorLoginBtn.SetActive(true);
            VisitorNoticeLabel.gameObject.SetActive(true);
            VisitorNoticeLabel.text = Localization.instance.Get("Txt_Login_005");
            // NoticeLabel and Account are only ever turned off in this class, so once a
            // visitor-mode refresh hides them they stay hidden.
            NoticeLabel.gameObject.SetActive(false);
            Account.gameObject.SetActive(false);
        }
        // Lays out the button grid again after the buttons' active states have changed.
        GridLayerNode.GetComponent<UIGrid>().Reposition();
    }
    void LabelTextInit()
    {

        VistorLoginlabel.text = Localization.instance.Get("Button_Login_002");
        AccountLoginlabel.text = Localization.instance.Get("Txt_Login_006");

        NoticeLabel.text = Localization.instance.Get("Txt_Login_006");
        // Shows the bundle version taken from CurrentBundleVersion.
        BundleVersionLabel.text = CurrentBundleVersion.version;

}


    // Update is called once per frame
    void Update ()
    {
	
	}
}
