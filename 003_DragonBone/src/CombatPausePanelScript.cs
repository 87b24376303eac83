/*
 * Implements the in-combat pause menu. While it is open, Time.timeScale is held at 0, and the
 * resume-from-background event sets it back to 0. Resume and Quit restore the time scale and close
 * the panel. The enhance-gear, level-up and get-gear buttons each show the same confirmation and
 * record a reason, which CloseAndRedirect passes on when leaving the level. Retry shows its own
 * confirmation and then charges the level's ItemNum as energy before restarting.
 */
using UnityEngine;
using Net;

public class CombatPausePanelScript : MonoBehaviour {
	public GameObject 	BtnQuit;
	public GameObject	BtnResume;
	public GameObject   BtnEnhanceGear;
	public GameObject	BtnLevelup;
	public GameObject	BtnGetGear;
	public GameObject	BtnRetry;
	public UILabel		QuitBtnLabel;
	public UILabel		ResumeBtnLabel;
	public UILabel		RetryBtnLabel;
	public UILabel		RetryCostLabel;

	string _levelQuitMsg;
	
	// Use this for initialization
	void Awake () {
		QuitBtnLabel.text = Localization.Localize("prefabs_39_01");
		ResumeBtnLabel.text = Localization.Localize("prefabs_39_02");
		RetryBtnLabel.text = Localization.Localize("prefabs_39_03");
		// The retry cost shown here is the same ItemNum that SecondConfirmRetry deducts.
		RetryCostLabel.text = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ItemNum.ToString();
		// This listener is added in Awake and removed in OnDestroy, so it lasts as long as the
		// panel.
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Game_Resume_From_Backgound, OnGameResumeFromBackgound);
	}

    void Start()
    {
        UIEventListener.Get(BtnQuit).onClick = OnQuitClicked;
		UIEventListener.Get(BtnRetry).onClick = OnRetryClicked;
        UIEventListener.Get(BtnResume).onClick = OnResumeClicked;
		UIEventListener.Get(BtnLevelup).onClick = OnLevelupClicked;
		UIEventListener.Get(BtnGetGear).onClick = OnGetNewGearClicked;
		UIEventListener.Get(BtnEnhanceGear).onClick = OnEnhanceGearClicked;
        // Pausing here also freezes every countdown that is driven by Time.deltaTime.
        Time.timeScale = 0f;
        transform.localPosition = new Vector3(0f, 0f, -2500f);
        
		// These buttons are hidden when the related game system is not open for the player.
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.BraveMaze))
		{
			BtnEnhanceGear.SetActive( false );
		}

		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength))
		{
			BtnGetGear.SetActive( false );
		}

		// retry only for normal/elite/legend mode
		if( Singleton<DataCenter>.Ins.m_CombatData.m_Mode != LevelMode.Normal && Singleton<DataCenter>.Ins.m_CombatData.m_Mode != LevelMode.Elite && Singleton<DataCenter>.Ins.m_CombatData.m_Mode != LevelMode.Legend )
		{
			BtnRetry.SetActive( false );
		}
    }

	private void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Game_Resume_From_Backgound, OnGameResumeFromBackgound);
	}

    void OnResumeClicked(GameObject go)
    {
        // The time scale must be restored before the panel closes, or the game stays frozen.
        Time.timeScale = 1f;
		UiFactory.Ins.UnshowUI( gameObject, UIEffectType.None );
    }

    void OnQuitClicked(GameObject go)
    {
        OnLevelQuit();
    }

	void OnEnhanceGearClicked(GameObject go)
	{
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData( 210000080, string.Empty,false,false), CloseAndRedirect );	
		// The reason is set after the alert is queued. It is read only when the confirm callback
		// runs.
		_levelQuitMsg = "NeedEnhanceGear";
    }
		
	void OnLevelupClicked(GameObject go)
	{
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData( 210000080, string.Empty,false,false), CloseAndRedirect );	
		_levelQuitMsg = "NeedLevelUp";
	}

	void OnGetNewGearClicked(GameObject go)
	{	
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData( 210000080, string.Empty,false,false), CloseAndRedirect );	
		_levelQuitMsg = "NeedNewGear";
	}
		
	void OnRetryClicked(GameObject go)
	{
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData( 210000148, string.Empty,false,false), SecondConfirmRetry );	
		
	}

	void SecondConfirmRetry()
	{
		// The energy cost and the restart are both requested by broadcast, and this panel does not
		// wait for any result.
		Singleton<NotificationMG>.Ins.Broadcast( AllEvent.Player_Energy_Change, -Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ItemNum );			
		Singleton<NotificationMG>.Ins.Broadcast( AllEvent.Start_Level_Btn );	
	}

	void CloseAndRedirect()
	{
		Destroy( gameObject );		
		// The recorded reason is passed with the finish state, and the quit is then committed with
		// an empty message.
		LevelMG.Ins.SwitchToLevelState( LevelState.FinishOneLevel, _levelQuitMsg );
        LevelMG.Ins.CommitQuitLevel( string.Empty );

	}

    void OnLevelQuit()
    {
        // The time scale is restored first so that the level exit runs in unpaused time.
        Time.timeScale = 1f;
		UiFactory.Ins.UnshowUI( gameObject, UIEffectType.None );
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Exit_Level, 0, "Retreat");
    }
	
	void OnGameResumeFromBackgound()
	{
		// Holds the pause after the app returns from the background while the panel still exists.
		Time.timeScale = 0f;
	}
}
