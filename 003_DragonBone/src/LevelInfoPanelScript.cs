/*
 * Drives the in-combat HUD panel: Awake wires the click handlers, and one of the set* mode methods
 * then hides the normal panel, shows a mode-specific panel, fills its versus labels from the
 * DataCenter singleton and starts a coroutine by string name. Each coroutine loops until Unity
 * stops it, polling combat data to refresh kill, escape or countdown labels. Moving to the next
 * room always sends Actor_Enter_Next_Room through ClientLogic, either from a click or from a
 * delayed Invoke of NextRoom. The speed-up toggle switches Time.timeScale between 10 and 1, which
 * also scales every Invoke delay and WaitForSeconds used here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelInfoPanelScript : MonoBehaviour
{
	public UILabel roomInfoLabel;

	public UILabel levelTitle;

	public UILabel ChallengeLimitLabel;

	public UILabel ArenaLimitLabel;

	public UILabel ArenaCombatCountLabel;

	public GameObject nextRoom;

	public GameObject btnCrack;

	public GameObject GoNormalPanel;

	public GameObject GoArcadePanel;

	public GameObject GoGoblinPanel;

	public GameObject GoChallengePanel;

	public GameObject GoArcadeCrack;

	public GameObject GoSpeedUpBtn;

	public GameObject GoArenaPanel;

	public UILabel SpeedUpBtnLabel;

	public LevelTimeCountDownLogic LevelTimeCountDown;

	public bool IsSpeedupEnabled;

	public LevelTalkBlockPanelScript LevelTalkBlockPanel;

	public GameObject StarProgressBar;

	public UILabel CreditSelf;

	public UILabel CreditOther;

	public UILabelAnimSetter LabelTime;

	public UILabelAnimSetter LabelKilled;

	/// <summary>
	/// Highest kill count shown so far, compared against by UpdateKilled so the label only changes
	/// when the count rises.
	/// </summary>
	private int _CurrentKilled;

	public UILabelAnimSetter labelGoblinKilled;

	public UILabelAnimSetter labelGoblinEscaped;

	/// <summary>
	/// Shared by UpdateGoblin and UpdateBoss as the last kill count shown on labelGoblinKilled.
	/// </summary>
	private int _currentGoblinKilled;

	private int _currentGoblinEscaped;
    /// <summary>
    /// All three crack controls, including the goblin kill label, are routed to the same OnCrack
    /// handler.
    /// </summary>
    public void Awake()
    {
        CreditSelf.text = Localization.Localize("prefabs_55_01");
        CreditOther.text = Localization.Localize("prefabs_55_01");

        UIEventListener.Get (btnCrack).onClick = OnCrack;
		UIEventListener.Get (GoArcadeCrack).onClick = OnCrack;
		UIEventListener.Get (labelGoblinKilled.gameObject).onClick = OnCrack;
		UIEventListener.Get (nextRoom).onClick = OnNextRoom;
		UIEventListener.Get( GoSpeedUpBtn ).onClick = OnGoSpeedUpBtnClicked;
	}

	private void Update()
	{
		// The null checks cover frames before DataCenter or player data exist; the activeSelf test
		// plus hiding nextRoom right away means only one NextRoom is scheduled each time the arrow
		// appears, not one per frame.
		if (Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_PlayerData != null && 
			Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode && nextRoom.activeSelf) {
			nextRoom.SetActive(false);
			// int.Parse throws FormatException if the configured value is not an integer. Invoke
			// uses scaled time, so with speed-up on, a value of 3 fires after 0.3 real seconds.
			Invoke("NextRoom", int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AutoCombatEnterNextRoomDelay").Value));
				}
	}

	/// <summary>
	/// Schedules NextRoom whether or not auto mode is on, using the same configured delay as
	/// Update.
	/// </summary>
	public void showArrow (){
		nextRoom.SetActive(false);
		Invoke ("NextRoom", int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AutoCombatEnterNextRoomDelay").Value));
	}

	public void ShowStarProgressBar()
	{
	}

	/// <summary>
	/// Invoked by its string name from Update and showArrow, so renaming it silently stops the
	/// delayed room change.
	/// </summary>
	void NextRoom()
	{
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Enter_Next_Room, 0, null, null);
		nextRoom.SetActive (false);
	}

	/// <summary>
	/// Hiding the button after sending the event stops further taps from sending the event again.
	/// </summary>
	public void OnNextRoom(GameObject go)
	{
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Enter_Next_Room, 0, null, null);
		nextRoom.SetActive (false);
	}

	public void OnCrack(GameObject go)
	{

	}

	private void OnGoSpeedUpBtnClicked( GameObject go ) {
		IsSpeedupEnabled = !IsSpeedupEnabled;

		UpdateSpeedUpBtn();
	}

	/// <summary>
	/// Once speed-up is on, the button is hidden, so only ShowSpeedupBtn can turn it back off; the
	/// off branch also resets the button text.
	/// </summary>
	private void UpdateSpeedUpBtn() {
		if( IsSpeedupEnabled ) {
			Time.timeScale = 10;
			GoSpeedUpBtn.SetActive( false );

			// Closes any open talk block so dialogue does not hold up the sped-up level.
			if( null != LevelTalkBlockPanel ) {
				LevelTalkBlockPanel.ForceClose();
			}
		} else {
			Time.timeScale = 1;
			SpeedUpBtnLabel.text = Localization.Localize( "level_jump_story" );
		}
	}
    /// <summary>
    /// Shows max minus one as the total, e.g. current 2 and max 5 display "2/4".
    /// </summary>
    public void setRoomInfoLabel(int current, int max)
    {
        roomInfoLabel.text = string.Format("{0}/{1}", current.ToString(), (max - 1).ToString());
    }

	public void showLevelTitle (string _levelTitle){
		levelTitle.text = _levelTitle;

		// Attaches a new TweenAlpha on each call that waits 3 seconds, then fades the title from
		// opaque to transparent over 1 second.
		TweenAlpha tween = levelTitle.gameObject.AddComponent<TweenAlpha>();
		tween.delay = 3;
		tween.from = 1;
		tween.to = 0;
		tween.duration = 1;
	}

	private void ShowVsInfo()
	{
		// The child paths must match the prefab hierarchy; FindChild returns null for a missing
		// child, and the chained calls then throw NullReferenceException.
		Transform vsInfo = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
		vsInfo.FindChild("Self/Self").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
		// The arena score is what fills the fightCapacity labels for both sides in this mode.
		vsInfo.FindChild ("Self/fightCapacity").GetComponent<UILabel> ().text = Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.score.ToString();
		vsInfo.FindChild("Target/target").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer.PlayerName;
		vsInfo.FindChild ("Target/fightCapacity").GetComponent<UILabel> ().text = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRole.score.ToString();
	}

	private void ShowVSInfoArena()
	{
		Transform vsInfo = GoArenaPanel.transform.FindChild("VsInfo").FindChild("OffSet");
		vsInfo.FindChild("Self/Self").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
		int targetId = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
		// Indexing the dictionary throws KeyNotFoundException if currentTargetId has no entry.
		vsInfo.FindChild("Target/target").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetId].m_ChallengeData.rolename;
		// The localized format string receives the constant 1 as its argument.
		ArenaCombatCountLabel.text = string.Format(Localization.Localize("JueDouText_005"),1);
	}

	/// <summary>
	/// Same layout as ShowVsInfo, but capacities come from m_YuanzhengData and both name labels are
	/// overwritten with one localized string.
	/// </summary>
	private void ShowYuanzhengInfo()
	{
		Transform vsInfo = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
		vsInfo.FindChild("Self/Self").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
		vsInfo.FindChild("Self/fightCapacity").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_YuanzhengData.myFightCapacity.ToString();
		vsInfo.FindChild("Target/target").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.PlayerName;
		vsInfo.FindChild("Target/fightCapacity").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.fightingCapacity.ToString();
		
		vsInfo.FindChild ("Self/name").GetComponent<UILabel> ().text = Localization.instance.Get("prefabs_30_10");
		vsInfo.FindChild ("Target/name").GetComponent<UILabel> ().text = Localization.instance.Get("prefabs_30_10");
	}

	/// <summary>
	/// Mirrors ShowYuanzhengInfo with m_FriendData as the source.
	/// </summary>
	private void ShowFriendChallangeInfo()
	{
		Transform vsInfo = GoChallengePanel.transform.FindChild("VsInfo").FindChild("OffSet");
		vsInfo.FindChild("Self/Self").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
		vsInfo.FindChild("Self/fightCapacity").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_FriendData.myFightCapacity.ToString();
		vsInfo.FindChild("Target/target").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerName;
		vsInfo.FindChild("Target/fightCapacity").GetComponent<UILabel>().text = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.fightingCapacity.ToString();
		
		vsInfo.FindChild ("Self/name").GetComponent<UILabel> ().text = Localization.instance.Get("prefabs_30_10");
		vsInfo.FindChild ("Target/name").GetComponent<UILabel> ().text = Localization.instance.Get("prefabs_30_10");
	}

	public void ShowLevelTimeCountDown(int timeLeftInSec, int actorId, bool isDisableOnDie)
	{
		LevelTimeCountDown.StartTimeCountDown(timeLeftInSec, actorId, isDisableOnDie);
	}

	public void OnActorDie(int id)
	{
		LevelTimeCountDown.OnActorDie(id);
	}

	/// <summary>
	/// Showing or hiding the button always resets speed-up to off, so Time.timeScale returns to 1.
	/// </summary>
	public void ShowSpeedupBtn(bool isShow)
	{
		GoSpeedUpBtn.SetActive (isShow);

		IsSpeedupEnabled = false;
		UpdateSpeedUpBtn ();
	}

	public void setArcadeMode()
	{
		GoNormalPanel.SetActive (false);
		GoArcadePanel.SetActive (true);
		StartCoroutine("UpdateKilled");
	}

	public void setGobinChallenge()
	{
		GoNormalPanel.SetActive (false);
		GoGoblinPanel.SetActive (true);
		//开启协程
		StartCoroutine ("UpdateGoblin");
	}

	/// <summary>
	/// Reuses the goblin panel with the escaped label hidden, leaving only the kill count updated
	/// by UpdateBoss.
	/// </summary>
	public void setBossChallenge()
	{
		GoNormalPanel.SetActive (false);
		GoGoblinPanel.SetActive (true);
		labelGoblinEscaped.gameObject.SetActive (false);
		//开启协程
		StartCoroutine ("UpdateBoss");
	}

	public void setChallengeLevel()
	{
		GoNormalPanel.SetActive (false);
		GoChallengePanel.SetActive (true);

		// Labels are filled once here; only the countdown is refreshed afterwards.
		ShowVsInfo ();
		StartCoroutine ("UpdateChallengeLimitTime");
	}

	public void setArenaChallenge()
	{
		GoNormalPanel.SetActive (false);
		GoArenaPanel.SetActive (true);
		
		ShowVSInfoArena ();
		StartCoroutine ("UpdateArenaLimitTime");
	}

	public void setYuanzhengChallenge()
	{
		GoNormalPanel.SetActive (false);
		GoChallengePanel.SetActive (true);
		
		ShowYuanzhengInfo ();
		StartCoroutine ("UpdateYuanzhengLimitTime");
	}

	public void setFriendChallenge()
	{
		GoNormalPanel.SetActive (false);
		GoChallengePanel.SetActive (true);
		
		ShowFriendChallangeInfo ();
		StartCoroutine ("UpdateFriendChallangeLimitTime");
	}

	/// <summary>
	/// Runs once per frame. The cast truncates the kill count, and because _CurrentKilled only
	/// grows, a drop is never shown: with 5 shown and killed reset to 0, the label stays 5 until
	/// killed reaches 6.
	/// </summary>
	public IEnumerator UpdateKilled()
	{
		while (true) {
			int killed = (int)Singleton<DataCenter>.Ins.m_CombatData.killed;
            if (killed > _CurrentKilled) {
                _CurrentKilled = killed;
                LabelKilled.UpdateLabel(killed.ToString());
            }
			
			yield return null;
		}
	}

	/// <summary>
	/// Tracks kills and escapes separately, each label updating only when its own count exceeds the
	/// last value shown.
	/// </summary>
	public IEnumerator UpdateGoblin()
	{
		while (true) {
			int killed = (int)Singleton<DataCenter>.Ins.m_CombatData.killed;
			int escaped = (int)Singleton<DataCenter>.Ins.m_CombatData.goblinEscaped;
			if(killed > _currentGoblinKilled)
			{
				_currentGoblinKilled = killed;
				labelGoblinKilled.UpdateLabel(killed.ToString());
			}
			if(escaped > _currentGoblinEscaped)
			{
				_currentGoblinEscaped = escaped;
				labelGoblinEscaped.UpdateLabel(escaped.ToString());
			}
			yield return null;
		}
	}

	public IEnumerator UpdateBoss()
	{
		while (true) {
			int killed = (int)Singleton<DataCenter>.Ins.m_CombatData.killed;
			if(killed > _currentGoblinKilled)
			{
				_currentGoblinKilled = killed;
				labelGoblinKilled.UpdateLabel(killed.ToString());
			}
			yield return null;
		}
	}

	/// <summary>
	/// Only reads TimeCountDownInSec each frame; the value is decreased elsewhere, not here.
	/// </summary>
	public IEnumerator UpdateChallengeLimitTime()
	{
		while (true) {
			float time = Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;
			ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour (time);

			yield return null;
		}
	}

	public IEnumerator UpdateArenaLimitTime()
	{
		while (true) {
			float time = Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;
			ArenaLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour (time);
			
			yield return null;
		}
	}

	/// <summary>
	/// Unlike UpdateChallengeLimitTime, this loop decrements the countdown itself once per pass and
	/// waits one scaled second before showing the value read before the decrement. Starting at 2:
	/// reads 2, sets 1, waits, shows 2; next pass reads 1, sets 0, waits, shows 1, then sends
	/// Level_Failed and ends.
	/// </summary>
	public IEnumerator UpdateYuanzhengLimitTime()
	{
		while (true) {
			var time  = Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;
			Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec --;
			yield return new WaitForSeconds(1);
			ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour (time);
			if (Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec <= 0) {
				ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed, 0, null, null);
				break;
			}
				
			// Adds one extra frame per pass on top of the one-second wait.
			yield return null;
		}
	}

	/// <summary>
	/// Same countdown and Level_Failed behaviour as UpdateYuanzhengLimitTime, on the same
	/// ChallengeLimitLabel.
	/// </summary>
	public IEnumerator UpdateFriendChallangeLimitTime()
	{
		while (true) {
			var time  = Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;
			Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec --;
			yield return new WaitForSeconds(1);
			ChallengeLimitLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour (time);
			if (Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec <= 0) {
				ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed, 0, null, null);
				break;
			}
			
			yield return null;
		}
	}
}
