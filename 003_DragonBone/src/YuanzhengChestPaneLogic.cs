/*
 * Shows the expedition chest panel with localized labels, the drop items of the level given
 * through setLevelData, and a cost that grows with each opening. Start reads the three cost
 * settings and fills the panel, so setLevelData has to be called before Start for any items to
 * appear. The get-award button listens for On_Open_Chest_Yuan_Zheng and sends a diamond-open tower
 * result. Each notification that arrives removes the shown cost from the player's items, counts
 * one more opening and refreshes the cost label.
 */
using UnityEngine;
using Net;
using Cmd;

public class YuanzhengChestPaneLogic : MonoBehaviour {

    public GameObject titleLabel;
    public GameObject Bg;
    public GameObject awardItemPanel;
    public GameObject backBtn;
    public GameObject getAwardBtn;

    public UILabel costLabel;

    private int levelId;

    /// <summary>
    /// Counts the chests opened while this panel exists. It starts at 0 and is only increased in
    /// openYuanzhengChestSuccessful.
    /// </summary>
    private int oepnChestTimes;

    private int YuanzhengChestTimesInitial;
    private int YuanzhengChestTimesStep;
    private int YuanzhengChestTimesPeak;

    void Awake()
    {
        UIEventListener.Get(backBtn).onClick = OnbackBtnClick;
        UIEventListener.Get(getAwardBtn).onClick = OnGetAwardBtnClick;
    }

    void Start()
    {
        YuanzhengChestTimesInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionInitial").Value;
        YuanzhengChestTimesStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionStep").Value;
        YuanzhengChestTimesPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionPeak").Value;
        setText();
        setItemData();
    }

    void setText() {
        titleLabel.GetComponent<UILabel>().text = Localization.instance.Get("yuanzheng_004");
        backBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("yuanzheng_001");
        getAwardBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("yuanzheng_002");

        setChestCost();
    }

    void setChestCost() {
        // Cost is Initial plus Step times openings, capped at Peak. For example, with Initial 10,
        // Step 5 and Peak 30, openings 0, 1, 4 and 5 give 10, 15, 30 and 30.
        costLabel.text = Mathf.Min(YuanzhengChestTimesInitial + YuanzhengChestTimesStep * oepnChestTimes, YuanzhengChestTimesPeak).ToString();
    }
    void setItemData()
    {
        // A levelId of 0 means none was set, and the panel then shows no items.
        if (levelId == 0)
        {
            return;
        }
        LevelContentConfig config = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(levelId);
        if (config == null)
        {
            return;
        }
        int item1 = config.ItemDrop1;
        int item2 = config.ItemDrop2;
        int item3 = config.ItemDrop3;
        int item4 = config.ItemDrop4;
        GameObject slotPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
        // Only positive drop ids get a slot. The grid is repositioned once, after all the slots
        // are added.
        if (item1 > 0)
        {
            addItem(item1, slotPrefab);
        }
        if (item2 > 0)
        {
            addItem(item2, slotPrefab);
        }
        if (item3 > 0)
        {
            addItem(item3, slotPrefab);
        }
        if (item4 > 0)
        {
            addItem(item4, slotPrefab);
        }
        awardItemPanel.GetComponent<UIGrid>().Reposition();
    }

    void addItem(int _itemId, GameObject prefab)
    {
        GameObject itemSlot = NGUITools.AddChild(awardItemPanel, prefab, true);
        itemSlot.GetComponent<AwardItemSlot>().SetItemByConfig(_itemId, true);
    }

    public void setLevelData(int _id)
    {
        this.levelId = _id;

    }

    void OnbackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    void OnDestroy()
    {
        // Unregisters the reply handler so notifications stop reaching a destroyed panel.
        Singleton<NotificationMG>.Ins.RemoveListener<object>(AllEvent.On_Open_Chest_Yuan_Zheng, openYuanzhengChestSuccessful);
    }

    void OnGetAwardBtnClick(GameObject obj)
    {
        // Added once however often this is clicked, and kept until the panel is destroyed, so
        // each reply is counted once.
        Singleton<NotificationMG>.Ins.AddListener<object>(AllEvent.On_Open_Chest_Yuan_Zheng, openYuanzhengChestSuccessful);
        TowerResult_Request request = new TowerResult_Request();
        request.appraise = 0;
        request.passtime = (int)System.DateTime.Now.ToFileTime();
        request.num = 0;
        var expedition_result = new Tower_Expedition_Result();
        expedition_result.toweridx = this.levelId - 400000;
        expedition_result.diamond_open = true;
        expedition_result.win = true;
        request.expedition_result = expedition_result;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_TOWER_RESULT, request);
    }

    void openYuanzhengChestSuccessful(object _obj)
    {
        // The amount removed is parsed back from costLabel, so the label must still hold the
        // current cost when the reply arrives. The cost is raised only after the deduction.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120601001, int.Parse(costLabel.text));
        oepnChestTimes++;
        setChestCost();
    }
}
