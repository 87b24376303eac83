/*
 * Wires the market panel's five buttons at Start. The back button closes this panel with a
 * switch-out effect, and the other four each open a modal panel with a switch-in effect. The
 * blacksmith button also sets the UI system state before its panel opens.
 */
using UnityEngine;

public class MarketPanelScript : MonoBehaviour
{
    public GameObject MaoxianGonghui;
    public GameObject TieJiangPu;
    public GameObject JiuGuan;
    public GameObject BackBtn;
    public GameObject Shangdian;
	void Start () {
        // Assigning onClick replaces any earlier click delegate on that listener, so each button
        // ends up with one handler.
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(MaoxianGonghui).onClick = OnMaoxianGonghuiClicked;
        UIEventListener.Get(TieJiangPu).onClick = OnTieJiangPuClicked;
        UIEventListener.Get(JiuGuan).onClick = OnJiuGuanClicked;
        UIEventListener.Get(Shangdian).onClick = OnShangdianClicked;
	}
	
	void Update () {
	
	}

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    void OnShangdianClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, true, UIEffectType.SwitchIn);
    }

    void OnMaoxianGonghuiClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.MaoxianGonghuiPanel, true, UIEffectType.SwitchIn);
    }

    void OnTieJiangPuClicked(GameObject obj)
    {
        // The state is set before showing, so the panel opens while the blacksmith state is
        // already active.
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.Blacksmith);
        UiFactory.Ins.ShowModalUI(UiPrefabName.TieJiangPuPanel, true, UIEffectType.SwitchIn);
    }

    void OnJiuGuanClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.SwitchIn);
    }
}
