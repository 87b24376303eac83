/*
 * Fills the left side of the arcade panel with the arcade score, current rank, world-rank caption
 * and highest floor, all read from the ArcadeMG singleton, and wires three buttons to the store,
 * the rules panel and the rank panel. Start sets every label once, Update rewrites only the score
 * label each frame, and RefreshUI, which ArcadePanelScript calls on its refresh notification,
 * redoes the labels and then the level grid.
 */
using UnityEngine;

public class ArcadePanelLeftNodeLogic : MonoBehaviour {

    public GameObject WorldRankBtn;
    public ArcadeLevelGridViewLogic ArcadeLevelListGrid;
    public GameObject ExchangeItemBtn;
    public GameObject RulesBtn;

    public UILabel ArcadeCreditLabel;
    public UILabel ArcadeCurrentRankLabel;
    public UILabel ArcadeWorldRankBtnLabel;
    public UILabel TopestTowerLabel;

    void Start () {
        // Assigning with = replaces any onClick delegate already on each button's listener instead
        // of adding to it.
        UIEventListener.Get(WorldRankBtn).onClick = OnWorldRankBtnClick;
        UIEventListener.Get(ExchangeItemBtn).onClick = OnExchangeItemBtnClick;
        UIEventListener.Get(RulesBtn).onClick = OnRulesBtnClick;

        // The text goes to the first UILabel found under the rules button, so the button must
        // contain one or this line throws.
        RulesBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_17_03");
        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"),Singleton<ArcadeMG>.Ins._ArcadeData.score);
        ArcadeCurrentRankLabel.text = string.Format(Localization.Localize("Dungeon_Text_005"), Singleton<ArcadeMG>.Ins._CurrentRank);
        ArcadeWorldRankBtnLabel.text = Localization.Localize("Dungeon_Text_006");
        // Highest floor is the stored highest index modulo 1000, so a highestidx of 130004012
        // shows floor 12, and 0 (none won yet) shows 0.
        TopestTowerLabel.text = string.Format(Localization.Localize("ShiLianChang_002"), Singleton<ArcadeMG>.Ins._ArcadeData.highestidx % 1000);
	}

    void Update()
    {
        // Rewritten every frame so score changes made elsewhere appear without a RefreshUI call;
        // rank and floor only change in Start and RefreshUI.
        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"), Singleton<ArcadeMG>.Ins._ArcadeData.score);
    }

    /// <summary>
    /// Refreshes score, rank, the highest floor and the level grid.
    /// </summary>
    public void RefreshUI()
    {
        ArcadeCreditLabel.text = string.Format(Localization.Localize("Dungeon_Text_004"), Singleton<ArcadeMG>.Ins._ArcadeData.score);
        ArcadeCurrentRankLabel.text = string.Format(Localization.Localize("Dungeon_Text_005"), Singleton<ArcadeMG>.Ins._CurrentRank);
        TopestTowerLabel.text = string.Format(Localization.Localize("ShiLianChang_002"), Singleton<ArcadeMG>.Ins._ArcadeData.highestidx % 1000);
        
        // The grid is refreshed after the labels and handles its own contents.
        ArcadeLevelListGrid.RefreshUI();
    }

    void OnExchangeItemBtnClick(GameObject go)
    {
        // setMainStoreData can only run on the instance that ShowModalUI returns, switching the
        // shared store panel to its arcade mode.
        GameObject storePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.MainStorePanel,false);
        storePanel.GetComponent<MainStorePanelLogic>().setMainStoreData(StoreMode.ArcadeStore);
    }

    void OnRulesBtnClick(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeRulePanel, false);
    }

    void OnWorldRankBtnClick(GameObject go)
    {
        // ArcadeMG owns the panel display and holds the ranking list that ArcadeRankPanelScript
        // reads.
        Singleton<ArcadeMG>.Ins.ShowAracdeRankPanel();
    }
}
