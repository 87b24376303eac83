/*
 * Drives the login panel for an account already on record. Awake fills the button and notice
 * labels from localization, and Start wires the three buttons and shows the stored user name from
 * the login data. Each click hands off to the shared login control, which logs in, returns to the
 * login panel or opens registration.
 */
using UnityEngine;

public class AccountLoginPanelLogic : MonoBehaviour {

    public GameObject EnterGameBtn;

    public GameObject ChangeAccountBtn;

    public GameObject AccountRegBtn;

    public UILabel EnterGamelabel;

    public UILabel ChangeAccountlabel;

    public UILabel AccountReglabel;

    public UILabel NoticeLabel;

    public UILabel Account;
	// Use this for initialization
	void Awake () {
        LabelTextInit();
	}

    void Start()
    {
        UIEventListener.Get(EnterGameBtn).onClick = OnEnterGameBtnClick;
        UIEventListener.Get(ChangeAccountBtn).onClick = OnChangeAccountBtnClick;
        UIEventListener.Get(AccountRegBtn).onClick = OnAccountRegBtnClick;

        Account.text = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName;
    }

    void OnEnterGameBtnClick(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();
    }

    void OnChangeAccountBtnClick(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_LoginControl.GotoLoginUiPanel();
    }

    void OnAccountRegBtnClick(GameObject go)
    {
        // The opened registration panel is stored in the login control's regPanel field, not in
        // this class.
        Singleton<GlobalMG>.Ins.m_LoginControl.regPanel = UiFactory.Ins.ShowUI(UiPrefabName.regPane, false, false,UIEffectType.None,true);
    }

    void LabelTextInit()
    {
        EnterGamelabel.text = Localization.instance.Get("Button_Login_001");
        ChangeAccountlabel.text = Localization.instance.Get("Button_Login_005");
        AccountReglabel.text = Localization.instance.Get("Button_Login_004");
        NoticeLabel.text = Localization.instance.Get("Txt_Login_006");

    }
	// Update is called once per frame
	void Update () {
	
	}
}
