/*
 * Drives the level-failed panel. Start localizes the message, places the panel at z -2000, hides
 * the gear buttons whose systems are closed, wires every button, re-lays the grid, fills the
 * labels and schedules the icon drop for one second later. Each redirect button closes the panel
 * through _CloseAndRedirect, passing a message that decides where the level exit leads. Retry only
 * broadcasts the start-level event.
 */
using System.Collections;
using System.Collections.Generic;
using Cmd;
using Holoville.HOTween;
using UnityEngine;

public class LevelLosePanelScript : MonoBehaviour
{
	// Use this for initialization

	public void Start()
	{
		LoseInformLabel.text = Localization.Localize("prefabs_50_01");
		transform.localPosition = new Vector3(0, 0, -2000);
		if (Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength) == false)
		{
			goBtnGetGear.SetActive(false);
		}

		if (Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve) == false)
		{
			goBtnEnhanceGear.SetActive(false);
		}

		if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge)
		{
			ChallengeSore.SetActive(true);
		}

		UIEventListener.Get(goBtnEnhanceGear).onClick = _onClickedEnhanceGear;
		UIEventListener.Get(goBtnLevelup).onClick = _onClickedLevelup;
		UIEventListener.Get(goBtnGetGear).onClick = _onClickedGetNewGear;
		UIEventListener.Get(goDoNothing).onClick = btnOnClick;
		UIEventListener.Get(goBtnRetry).onClick = OnRetryClicked;
		UIEventListener.Get(goBtnRoleEvolve).onClick = _onClickedEvolve;
		UIEventListener.Get(goNewActivity).onClick = _onClickedGoNewActivity;
		UIEventListener.Get(goPrayer).onClick = _onClickeDGoPrayer;
		// The grid is re-laid after buttons are hidden above; setText then labels only the buttons
		// that are still active.
		gridLayer.GetComponent<UIGrid>().Reposition();

		setText();
		Invoke("_StartAnimation", 1f);
	}

	private void OnRetryClicked(GameObject go)
	{
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Level_Btn);
	}

	public GameObject goBtnEnhanceGear;
	public GameObject goBtnLevelup;
	public GameObject goBtnGetGear;
	public GameObject goBtnRoleEvolve;
	public GameObject goNewActivity;
	public GameObject goPrayer;

	public GameObject goDoNothing;

	public GameObject goBtnRetry;

	public GameObject IconFail;
	public UILabel LoseInformLabel;
	public UISprite[] sprits;

	public GameObject ChallengeSore;

	public GameObject gridLayer;

	private void setText()
	{
		if (goBtnLevelup.activeSelf)
		{
			goBtnLevelup.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_001");
		}
		if (goBtnGetGear.activeSelf)
		{
			goBtnGetGear.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_002");
		}
		if (goBtnEnhanceGear.activeSelf)
		{
			goBtnEnhanceGear.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_003");
		}
		if (goBtnRoleEvolve.activeSelf)
		{
			goBtnRoleEvolve.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_004");
		}
		if (goNewActivity.activeSelf)
		{
			goNewActivity.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_005");
		}
		if (goPrayer.activeSelf)
		{
			goPrayer.GetComponentInChildren<UILabel>().text = Localization.instance.Get("LevelFail_006");
		}
	}

	/// <summary>
	/// Order matters here. Switching to FinishOneLevel runs LevelMG.QuitLevel, which stores the
	/// leave message, and CommitQuitLevel, with its default empty argument, then reuses that stored
	/// message. Unity delays Destroy to the end of the frame, so both calls still run.
	/// </summary>
	void _CloseAndRedirect(string msg)
	{
		Destroy(this.gameObject);
		LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel, msg);
		LevelMG.Ins.CommitQuitLevel();
	}

	public void btnOnClick(GameObject go)
	{
		// A null message lets LevelMG pick the leave message from the current level mode.
		_CloseAndRedirect(null);
	}

	void _onClickedEnhanceGear(GameObject go)
	{
		_CloseAndRedirect("NeedEnhanceGear");
	}

	void _onClickedLevelup(GameObject go)
	{
		_CloseAndRedirect("NeedLevelUp");
	}

	void _onClickedGetNewGear(GameObject go)
	{
		_CloseAndRedirect("NeedNewGear");
	}

	void _onClickedEvolve(GameObject go)
	{
		_CloseAndRedirect("NeedNewEvolve");
	}
	void _onClickedGoNewActivity(GameObject go)
	{
		_CloseAndRedirect("OpenNewActivity");
	}
	void _onClickeDGoPrayer(GameObject go)
	{
		_CloseAndRedirect("OpenPrayer");
	}
	void _StartAnimation()
	{
		// The fail icon starts at y 500 and drops to y 134 in 0.1 seconds; the UI camera move runs
		// only when that tween completes.
		IconFail.transform.localPosition = new Vector3(0, 500f, 0f);
		HOTween.To(IconFail.transform, 0.1f, new TweenParms().Prop("localPosition", new Vector3(0f, 134f, 0f)).OnComplete(_AnimationComplete));
	}

	void _AnimationComplete()
	{
		CameraMove.PlayUICamera(0);
	}

	private IEnumerator _AnimationBlood()
	{
		// Yielding one frame before each fade staggers the sprites, so each 0.1-second alpha rise
		// starts a frame after the previous one.
		foreach (var s in sprits)
		{
			yield return null;
			HOTween.To(s, 0.1f, "alpha", 1);
		}
	}
}
