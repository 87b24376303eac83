/*
 * Confirms quitting the game. Start wires the two buttons and fills the panel's texts from
 * localization; confirming calls Application.Quit, and cancelling passes this panel to UiFactory
 * to hide it.
 */
using UnityEngine;

public class GameQuitPanelScript : MonoBehaviour {

	public GameObject ConfirmBtn;
	public GameObject CancelBtn;

	public UILabel TextLabel;
	public UILabel confirmLabel;
	public UILabel cancelLabel;
	// Use this for initialization
	void Start () {
		UIEventListener.Get (ConfirmBtn).onClick = OnConfirmBtnClick;
		UIEventListener.Get (CancelBtn).onClick = OnCancelBtnClicked;
		TextLabel.text = Localization.instance.Get ("message_ui_00050");
		setPanelLabel ();
	}
	void setPanelLabel()
	{
		confirmLabel.text = Localization.instance.Get ("prefabs_78_01");
		cancelLabel.text = Localization.instance.Get ("prefabs_78_02");
	}
	void OnCancelBtnClicked(GameObject go){
		UiFactory.Ins.UnshowUI (gameObject);
	}
	void OnConfirmBtnClick(GameObject go){
		Application.Quit ();
	}
}
