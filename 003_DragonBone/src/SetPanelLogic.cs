/*
 * Runs the settings panel: Start wires a sound toggle, a bug-report button, a logout button and a
 * back button. The sound toggle flips the shared sound controller between "on" and "off", pauses
 * or resumes SoundManager, updates its label and saves at once. Logout is static so other code can
 * call it with a message id: 0 tears down global state first and asks before returning to the
 * splash state, 2 logs out at once, and any other id shows that message and logs out on
 * confirmation. Every logout path runs Release before ChangeScene.
 */
using UnityEngine;
using Cmd;

public class SetPanelLogic : MonoBehaviour
{

    public GameObject SoundcheckBox;
    public GameObject CommunicationBtn;
    public GameObject BugCommit;
    public GameObject LogoutBtn;
    public UILabel m_lblLogoutBtnName;
 
    public GameObject BacktBtn;
    /// <summary>
    /// Optional static hook invoked first in Release; being static, it is not tied to any one panel
    /// instance.
    /// </summary>
    public static System.Action _dele;
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(SoundcheckBox).onClick = OnSoundBtnClick;
        UIEventListener.Get(LogoutBtn).onClick = OnLogoutBtnClick;
        UIEventListener.Get(CommunicationBtn).onClick = OnCommunicationBtnClick;
        UIEventListener.Get(BugCommit).onClick = OnBugCommitBtnClick;
        UIEventListener.Get(BacktBtn).onClick = OnBacktBtnClick;

        InitPasswordAndUseName();
        m_lblLogoutBtnName.text = Localization.instance.Get("prefabs_logout_01");
	}

    /// <summary>
    /// Sets the toggle and its localized label from the stored sound string; any value other than
    /// "on" shows as off.
    /// </summary>
    private void InitPasswordAndUseName()
    {
        if (Singleton<GlobalMG>.Ins.m_SetController.GetSoundString() == "on")
        {
            SoundcheckBox.GetComponent<UICheckbox>().isChecked = true;
            SoundcheckBox.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Sound_On");
        }
        else
        {
            SoundcheckBox.GetComponent<UICheckbox>().isChecked = false;
            SoundcheckBox.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Sound_Off");
        }
    }


    void OnSoundBtnClick(GameObject obj)
    {
        // Branches on the stored value, not the checkbox state, so each click stores the opposite
        // of what was saved before.
        if (Singleton<GlobalMG>.Ins.m_SetController.GetSoundString() == "on")
        {
            SoundManager.Ins.IsPause = true;
            SoundcheckBox.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Sound_Off");
            Singleton<GlobalMG>.Ins.m_SetController.SetSoundString("off");
        }
        else
        {
            SoundManager.Ins.IsPause = false;
            SoundcheckBox.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Sound_On");
            Singleton<GlobalMG>.Ins.m_SetController.SetSoundString("on");
        }
        // Saved after every click so the choice survives a restart.
        Singleton<GlobalMG>.Ins.m_SetController.SaveSetInfo();
    }

    private void OnCommunicationBtnClick(GameObject obj)
    {
    }


    private void OnBugCommitBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.BugCommitBox, false, UIEffectType.SwitchIn);
        // Hidden while the bug box is open; that box's buttons turn it back on.
        BacktBtn.SetActive(false);
    }

    void OnLogoutBtnClick(GameObject obj)
    {
        // A non-zero id other than 2 takes the branch that shows this message and logs out only
        // after confirmation.
        Logout(210000047);
    }

    public static void Logout(int msgID = 0)
    {
        MoreMessageSpin.Ins.Hide();
        LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
        DebugEx.PDebug("Logout:" + msgID.ToString());


        // With id 0, teardown runs before the alert is queued, and ChangeScene runs later as the
        // alert's callback.
        if (0 == msgID)
        {

            Release();

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoLogoutAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000043), ChangeScene);
        }
        else if (2 == msgID)
        {
            SecondConfirm();
        }
        else
        {
            CombatEventData combatData = new CombatEventData((int)msgID);
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, combatData, SecondConfirm);
        }
    }

    /// <summary>
    /// The hook runs and auto-login is switched off while DataCenter still exists; only then are
    /// DataCenter and GlobalMG disposed and the spinner, message spinner and network objects
    /// destroyed.
    /// </summary>
    static void Release()
    {
        if (_dele != null)
        {
            _dele();
        }
        if (Singleton<DataCenter>.Ins.mGameLoginLogicData != null)
        {
            Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin = "no";
        }
        Singleton<DataCenter>.Depose();
        Singleton<GlobalMG>.Ins.Release();
        Singleton<GlobalMG>.Depose();
        GameObject.Destroy(LoadingSpin.Ins.gameObject);
        GameObject.Destroy(MoreMessageSpin.Ins.gameObject);
        GameObject.Destroy(BaseMonoMG<NetMG>.Ins.gameObject);
    }

    /// <summary>
    /// Clears queued alerts and all notification listeners, then shows the loading spinner and
    /// switches to the splash state.
    /// </summary>
    static void ChangeScene()
    {
        BaseMonoMG<AlertMsgData>.Ins.Clear();
        Singleton<NotificationMG>.Ins.Cleanup();
        LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Loading);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.SPLASH_STATE);
    }

    public static void PlayerLogOut()
    {
        Release();
        ChangeScene();
    }

    /// <summary>
    /// Callback target for the message-alert and id 2 branches; it performs the same full logout as
    /// PlayerLogOut.
    /// </summary>
    public static void SecondConfirm()
    {
        PlayerLogOut();
    }


    void OnBacktBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        // Besides closing itself, posts a disable event for the settings panel type, queued for
        // handling in update.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Settting, null, EventHandleType.InUpdate);
    }

	// Update is called once per frame
	void Update ()
	{

    }

    void OnDestroy()
    {
    }
}
