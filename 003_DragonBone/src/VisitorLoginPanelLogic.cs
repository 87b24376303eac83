/*
 * Runs the visitor login screen. Labels are localized in Awake. In Start the three buttons are
 * wired to send a visitor login with this device's id, return to the account login panel, or open
 * the binding panel.
 */
using Cmd;
using Net;
using UnityEngine;

public class VisitorLoginPanelLogic : MonoBehaviour
{
    public GameObject EnterGameBtn;

    public GameObject ChangeAccountBtn;

    public GameObject BindingRegBtn;

    public UILabel EnterGamelabel;
    public UILabel ChangeAccountlabel;
    public UILabel BindingReglabel;
    public UILabel NoticeLabel;

	void Awake ()
    {
        LabelTextInit();
	}

    void Start ()
    {
        UIEventListener.Get(EnterGameBtn).onClick = OnEnterGameBtnClick;
        UIEventListener.Get(ChangeAccountBtn).onClick = OnChangeAccountBtnClick;
        UIEventListener.Get(BindingRegBtn).onClick = OnBindingRegBtnClick;
	}

    private void OnEnterGameBtnClick(GameObject go)
    {
        // The login request carries only the device id from LoginMG.
        LoginVisitor_Request request = new LoginVisitor_Request();
        request.deviceid = LoginMG.GetDeviceID();
        NetMG.Ins.SendToMainSrv(NetProtocol.CP_LOGIN_VISITOR, request);
    }

    private void OnChangeAccountBtnClick(GameObject go)
    {
        GlobalMG.Ins.m_LoginControl.GotoLoginUiPanel();
    }

    private void OnBindingRegBtnClick(GameObject go)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.BindingPanel, false, true, UIEffectType.None, true);
    }

    private void LabelTextInit()
    {
        EnterGamelabel.text = Localization.instance.Get("Button_Login_001");
        ChangeAccountlabel.text = Localization.instance.Get("Button_Login_005");
        BindingReglabel.text = Localization.instance.Get("Button_Login_006");
        NoticeLabel.text = Localization.instance.Get("Txt_Login_005");
    }
    
	void Update () {
	}
}
