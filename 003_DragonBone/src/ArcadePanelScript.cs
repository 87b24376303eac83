/*
 * Top-level arcade panel: Awake subscribes RefreshUI to the ArcadePanel_Display_Entrance
 * notification, so each broadcast refreshes the left and right nodes in that order. OnDestroy
 * removes the same listener, and the back button closes the panel with a switch-out effect.
 */
using UnityEngine;

public class ArcadePanelScript : MonoBehaviour {

    public UILabel TitleLabel;
    public GameObject BtnBack;
    public ArcadePanelLeftNodeLogic LeftNodeLogic;
    public ArcadePanelRightNodeLogic RightNodeLogic;


	void Awake () {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.ArcadePanel_Display_Entrance, RefreshUI);

        UIEventListener.Get(BtnBack).onClick = OnBtnBackClick;

        TitleLabel.text = Localization.Localize("prefabs_06_05");
	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.ArcadePanel_Display_Entrance, RefreshUI);
    }

    void OnBtnBackClick(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    public void RefreshUI()
    {
        LeftNodeLogic.RefreshUI();
        RightNodeLogic.RefreshUI();
    }
}
