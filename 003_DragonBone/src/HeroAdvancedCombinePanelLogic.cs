/*
 * Shows a recipe for combining ingredients into one output item, and lets the player send a
 * combine-one or combine-all request to the main server. Create opens the modal panel and calls
 * Init, which clears the caches and runs RefreshPanel. Each refresh appends the recipe to a chain
 * of cached recipes and advances CurShowCombineCfgIndex, whose setter keeps the row of check items
 * in step with the chain. SetPanelDetailData redraws gold, corps level, owned counts and icons,
 * and sets three flags that together gate both combine buttons. Clicking an ingredient that has
 * its own recipe pushes that recipe onto the chain, and clicking an earlier check item cuts the
 * chain back to that entry.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class HeroAdvancedCombinePanelLogic : DataUpdatePanel
{
    /// <summary>
    /// Item config key used for the gold icon, the gold name label and the acquisition panel opened
    /// by the add-gold button.
    /// </summary>
    private const int mc_iItemID = 120600001;// 黄金
    public GameObject m_goClosedBtn;
    public GameObject m_goCombineOneBtn;
    public GameObject m_goCombineAllBtn;
    public GameObject m_goAddGoldBtn;
    public GameObject m_goTargetItemBig;
    public GameObject m_goTargetItemMiddle;
    public UITexture m_texGoldTexture;

    public UILabel m_lblGoldName;
    public UILabel m_lblConbineTitle;
    public UILabel m_lblConsumeGoldText;
    public UILabel m_lblConsumeOneBtnText;
    public UILabel m_lblConsumeAllBtnText;
    public UILabel m_lblCorpsLevelTips;
    public UILabel m_lblHasItemNum;
    public UILabel m_lblItemName;
    public UILabel m_lblGoldCost;

    // item list
    public List<GameObject> m_lstItemList;
    public List<UILabel> m_lblItemNumList;
    public List<UITexture> m_texItemIconList;
    public List<UISprite> m_sptItemBgList;

    public List<GameObject> m_goItemDirBgList;

    // item check list
    public List<GameObject> m_lstItemCheckList;
    public UILabel m_lblCheckTips;

    public GameObject m_goStrengthenLvUpEffect;

    private string m_strCorpsLevelWarningText;

    /// <summary>
    /// Amount passed to the acquisition panel when the add-gold button is clicked; nothing here
    /// changes it.
    /// </summary>
    private int m_iConsumeItemNum = 1; // 基础消耗金币是黄金数
    /// <summary>
    /// Each flag is recomputed by a different step: gold in UpdateCombineGold, ingredients in
    /// SetItemsInfo, level in SetPanelDetailData. UpdaeBtnState enables the buttons only when all
    /// three are true.
    /// </summary>
    private bool m_canCombineItemGold = true;
    private bool m_canCombineItemNum = true;
    private bool m_canCombineItemLevel = true;

    /// <summary>
    /// Parallel lists forming the recipe chain: entry i holds the recipe shown by check item i and
    /// the output count requested when it was opened. OnCheckItemChange truncates both together.
    /// </summary>
    private List<ItemCombineConfig> m_lstItemCombineCfgCache = new List<ItemCombineConfig>();
    private List<int> m_lstNeedItemNumCache = new List<int>();

    /// <summary>
    /// Starts at -1 so the first cached recipe moves it to 0. The setter runs OnCheckItemChange
    /// with the new value before storing it, so that method can still compare the old index with
    /// the new one.
    /// </summary>
    private int m_iCurShowCombineCfgIndex = -1;
    private int CurShowCombineCfgIndex
    {
        set
        {
            OnCheckItemChange(value);
            m_iCurShowCombineCfgIndex = value;
        }
        get
        {
            return m_iCurShowCombineCfgIndex;
        }
    }

    /// <summary>
    /// Local positions for the ingredient slots, grouped by ingredient count: index 0 for one
    /// ingredient, 1-2 for two, 3-5 for three. SetItemsInfo picks the group.
    /// </summary>
    private Vector3[] m_vec3InitItemPosArray = {new Vector3(-156.07f, -122.18f, 0), new Vector3(-218.46f, -122.18f, 0), new Vector3(-95.9f, -122.18f, 0), new Vector3(-264.7f, -122.18f, 0), new Vector3(-156.07f, -122.18f, 0), new Vector3(-47.1f, -122.18f, 0)};

    void Awake()
    {
        // The server's reply to a combine request arrives through this notification; OnDestroy
        // removes the listener.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Combine_Item_Finish, OnCombineItemRes);

        UIEventListener.Get(m_goAddGoldBtn).onClick = OnAddGoldBtnClicked;
        UIEventListener.Get(m_goCombineOneBtn).onClick = OnClickCombineOneBtn;
        UIEventListener.Get(m_goCombineAllBtn).onClick = OnClickCombineAllBtn;
        UIEventListener.Get(m_goClosedBtn).onClick = OnBackBtnClick;

        // Handlers are added with +=; ingredient slots and check items are later told apart by
        // GameObject name.
        for (int i = 0; i != m_lstItemList.Count; ++i)
        {
            UIEventListener.Get(m_lstItemList[i]).onClick += OnClickNeedItem;
        }

        for(int i = 0; i != m_lstItemCheckList.Count; ++i)
        {
            UIEventListener.Get(m_lstItemCheckList[i]).onClick += OnClickItemCheckItem;
        }

        // The gold icon is set once here; the 30x30 scale is applied only when the gold config
        // exists.
        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(mc_iItemID);
        if(itemCfg != null)
        {
            TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemCfg.IconName, itemCfg.IconAtlas);
            if (null != tex)
            {
                tex.setUITexture(m_texGoldTexture);
            }
            m_texGoldTexture.transform.localScale = new Vector3(30, 30, 1);
        }  
        LabelTextInit();
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.CombineItem, EventHandleType.Immediately);
    }

    void Start()
    {
        // Registers OnBuyItemFreshPanel with the DataUpdatePanel base so that ingredients, gold
        // and buttons are redrawn when the base reports a data update.
        AddDataUpdateFunc(OnBuyItemFreshPanel, gameObject);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Combine_Item_Finish, OnCombineItemRes);
    }

    void LabelTextInit()
    {
        m_lblGoldName.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(mc_iItemID).NameKey);

        m_lblConbineTitle.text = Localization.instance.Get("prefabs_Combine_01");
        m_lblConsumeGoldText.text = Localization.instance.Get("prefabs_Combine_04");
        m_lblConsumeOneBtnText.text = Localization.instance.Get("prefabs_Combine_05");
        m_lblConsumeAllBtnText.text = Localization.instance.Get("prefabs_Combine_06");
        // Kept as a format string; SetPanelDetailData passes the required corps level as its
        // argument.
        m_strCorpsLevelWarningText = Localization.instance.Get("prefabs_Combine_03");
        m_lblCheckTips.text = Localization.instance.Get("prefabs_Combine_07"); 
    }

    /// <summary>
    /// Resets the recipe chain and opens the given item's recipe; iNeedItemNum is the output count
    /// shown as the requested amount.
    /// </summary>
    public void Init(int iItemID, int iNeedItemNum)
    {
        m_lstItemCombineCfgCache.Clear();
        m_lstNeedItemNumCache.Clear();
        RefreshPanel(iItemID, iNeedItemNum);
    }

    /// <summary>
    /// Appends the recipe only if no cached recipe has the same ID; a duplicate leaves both lists
    /// and the current index unchanged. Both lists are appended before the index advances, because
    /// the setter's OnCheckItemChange reads the new entry to draw its check-item icon.
    /// </summary>
    private void AddItemCombineConfigCache(ItemCombineConfig itemCombineCfg, int iNeedItemNum)
    {
        bool isAddEnable = true;
        for(int i = 0; i != m_lstItemCombineCfgCache.Count; ++i)
        {
            if(itemCombineCfg.ID == m_lstItemCombineCfgCache[i].ID)
            {
                isAddEnable = false;
                break;
            }
        }

        if(isAddEnable)
        {
            // 加当前checkItem的编号 以免checkItem编号不正确
            m_lstNeedItemNumCache.Add(iNeedItemNum);
            m_lstItemCombineCfgCache.Add(itemCombineCfg);
            ++CurShowCombineCfgIndex;
        }
    }

    public void RefreshPanel(int iItemID, int iNeedItemNum)
    {
        // A missing item config, or a missing recipe under the item's CombineId, logs an error and
        // changes nothing.
        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemID);
        if (null == itemCfg)
        {
            DebugEx.Error("Can't find itemconfig id = " + iItemID);
            return;
        }

        ItemCombineConfig itemCombineCfg = Singleton<ConfigMG>.Ins.m_ItemCombineTable.GetConfigByKey(itemCfg.CombineId);
        if (null == itemCombineCfg)
        {
            DebugEx.Error("Can't find ItemCombineConfig CombineID = " + itemCfg.CombineId);
            return;
        }


        AddItemCombineConfigCache(itemCombineCfg, iNeedItemNum);
        SetPanelDetailData(itemCombineCfg);
    }

    private void SetPanelDetailData(ItemCombineConfig itemCombineCfg)
    {
        // The level flag is reset here and cleared only when the player's corps level is below the
        // recipe's NeedMclevel.
        m_canCombineItemLevel = true;
        UpdateCombineGold(itemCombineCfg);

        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= itemCombineCfg.NeedMclevel)
        {
            m_lblCorpsLevelTips.gameObject.SetActive(false);
        }
        else
        {
            m_lblCorpsLevelTips.text = string.Format(m_strCorpsLevelWarningText, itemCombineCfg.NeedMclevel);
            m_lblCorpsLevelTips.gameObject.SetActive(true);
            m_canCombineItemLevel = false;
        }

        // iNeedItemNum holds how many of the output item the player owns; iHasItemNum is the
        // requested count from the cache. The label reads requested(owned) and is green once the
        // owned count reaches the request: requesting 5 while owning 3 shows 5 followed by a red
        // (3). [rrggbb] starts an NGUI colour and [-] ends it.
        int iNeedItemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(itemCombineCfg.CombineOutID);
        int iHasItemNum = m_lstNeedItemNumCache[CurShowCombineCfgIndex];
        if (iNeedItemNum >= iHasItemNum)
        {
            m_lblHasItemNum.text = iHasItemNum + "[50b73d](" + iNeedItemNum + ")[-]";
        }
        else
        {
            m_lblHasItemNum.text = iHasItemNum + "[ff0000](" + iNeedItemNum + ")[-]";
        }

        m_lblItemName.text = UnityUtility.GetItemNameWithQualityColor(itemCombineCfg.CombineOutID);

        // Ingredient slots also set m_canCombineItemNum, so they must be drawn before
        // UpdaeBtnState runs.
        SetNeedItems(itemCombineCfg);

        SetItemIconAndBg(m_goTargetItemBig, "Texture", "Sprite", itemCombineCfg.CombineOutID);
        SetItemIconAndBg(m_goTargetItemMiddle, "Texture", "Sprite", itemCombineCfg.CombineOutID);
       
        UpdaeBtnState();
    }

    /// <summary>
    /// Shows cost(held gold). For example, a cost of 500 with 300 held shows 500 followed by a red
    /// (300) and blocks combining. The flag is reset first so a later refresh can re-enable it.
    /// </summary>
    private void UpdateCombineGold(ItemCombineConfig itemCombineCfg)
    {
        m_canCombineItemGold = true;

        int iHasGoldNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
        if (iHasGoldNum >= itemCombineCfg.CombineGold)
        {
            m_lblGoldCost.text = itemCombineCfg.CombineGold.ToString() + "([098C2B]" + iHasGoldNum.ToString() + "[-])";
        }
        else
        {
            m_lblGoldCost.text = itemCombineCfg.CombineGold.ToString() + "([ff0000]" + iHasGoldNum.ToString() + "[-])";
            m_canCombineItemGold = false;
        }
    }

    private void UpdaeBtnState()
    {
        // Both buttons share one condition taken from the three flags.
        m_goCombineOneBtn.GetComponent<UIButton>().isEnabled = m_canCombineItemGold && m_canCombineItemNum && m_canCombineItemLevel;
        m_goCombineAllBtn.GetComponent<UIButton>().isEnabled = m_canCombineItemGold && m_canCombineItemNum && m_canCombineItemLevel;
    }

    /// <summary>
    /// With no non-zero ingredient IDs, neither the backgrounds nor the slots are touched, and
    /// m_canCombineItemNum keeps its previous value.
    /// </summary>
    private void SetNeedItems(ItemCombineConfig itemCombineCfg)
    {
        int iNeedItemNum = GetNeedItemsNum(itemCombineCfg);
        if(iNeedItemNum > 0)
        {
            SetItemDirBg(iNeedItemNum);
            SetItemsInfo(iNeedItemNum, itemCombineCfg);
        }
    }

    private void SetItemsInfo(int iNeedItemNum, ItemCombineConfig itemCombineCfg)
    {
        // Starts true; SetOneItemInfo clears it for any slot where the player lacks enough items.
        m_canCombineItemNum = true;

        switch(iNeedItemNum)
        {
            // Slots not used by the current count are hidden. GetNeedItemsNum checks only three
            // IDs, so counts above 3 never reach this switch.
            case 1:
                SetOneItemInfo(0, m_vec3InitItemPosArray[0], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);

                m_lstItemList[1].SetActive(false);
                m_lstItemList[2].SetActive(false);
                break;

            case 2:
                SetOneItemInfo(0, m_vec3InitItemPosArray[1], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[2], itemCombineCfg.ItemID2, itemCombineCfg.ItemNum2);

                m_lstItemList[2].SetActive(false);
                break;

            case 3:
                SetOneItemInfo(0, m_vec3InitItemPosArray[3], itemCombineCfg.ItemID1, itemCombineCfg.ItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[4], itemCombineCfg.ItemID2, itemCombineCfg.ItemNum2);
                SetOneItemInfo(2, m_vec3InitItemPosArray[5], itemCombineCfg.ItemID3, itemCombineCfg.ItemNum3);
                break;
        }
    }

    private void SetOneItemInfo(int iIndex, Vector3 pos, int iItemId, int iNeedNum)
    {
        // Only slots 0-2 exist; any other index is ignored.
        if (iIndex >= 0 && iIndex < 3)
        {
            GameObject goSetItem = m_lstItemList[iIndex];
            int iHasItemNum = 0;
            ItemData data;
            // An item that is not in the player's item dictionary counts as 0 owned.
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(iItemId, out data))
            {
                iHasItemNum = data.itemnum;
            }

            // Label reads needed(owned): needing 10 while owning 12 shows 10 followed by a green
            // (12).
            if (iHasItemNum >= iNeedNum)
            {
                m_lblItemNumList[iIndex].text = iNeedNum + "[50b73d](" + iHasItemNum + ")[-]";
            }
            else
            {
                m_lblItemNumList[iIndex].text = iNeedNum + "[ff0000](" + iHasItemNum + ")[-]";
                m_canCombineItemNum = false;
            }

            ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
            // On a missing config the count label is already set, but the slot is neither moved
            // nor activated.
            if (null == config)
            {
                Debug.Log("ItemTable is not exeist key " + iItemId);
                return;
            }
            else
            {
                // put icon on need item 
                TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
                if (null != tex)
                {
                    tex.setUITexture(m_texItemIconList[iIndex]);
                }

                m_texItemIconList[iIndex].transform.localPosition = new Vector3(0, 0, -2f);
                
                // put quality sprite to need item
                int quality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId).Quality;
                // Quality 0 returns early, so the slot keeps its old background and is also not
                // positioned or shown.
                if(0 == quality)
                {
                    return;
                }
                else
                {
                    m_sptItemBgList[iIndex].spriteName = "slot_" + quality.ToString() + "_1";
                } 

                goSetItem.transform.localPosition = pos;
                goSetItem.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Used for the big and middle output views and for check-item icons. Children are found by
    /// name, so each parent must have children with the given names.
    /// </summary>
    private void SetItemIconAndBg(GameObject goParent, string strIconName, string strBgName, int iItemId)
    {
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
        if(null == config)
        {
            Debug.Log("ItemTable is not exeist key " + iItemId);
            return;
        }

        UITexture itemIconTex = goParent.transform.FindChild(strIconName).GetComponent<UITexture>();
        UISprite itemSpt = goParent.transform.FindChild(strBgName).GetComponent<UISprite>();
        
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
        if (null != tex)
        {
            tex.setUITexture(itemIconTex);
        }

        itemIconTex.transform.localPosition = new Vector3(0, 0, -15f);

        int quality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId).Quality;
        // Quality 0 keeps the background sprite the child already has; otherwise the name is built
        // from the quality, e.g. quality 3 gives slot_3_1.
        if(0 == quality)
        {
            return;
        }
        else
        {
            itemSpt.spriteName = "slot_" + quality.ToString() + "_1";
        }
    }

    /// <summary>
    /// Counts the non-zero ingredient IDs, giving a value from 0 to 3. The count does not record
    /// which of the three fields are set.
    /// </summary>
    private int GetNeedItemsNum(ItemCombineConfig itemCombineCfg)
    {
        int iItemNum = 0;

        if(0 != itemCombineCfg.ItemID1)
        {
            ++iItemNum;
        }
        if(0 != itemCombineCfg.ItemID2)
        {
            ++iItemNum;
        }
        if(0 != itemCombineCfg.ItemID3)
        {
            ++iItemNum;
        }

        return iItemNum;
    }

    /// <summary>
    /// There are four direction backgrounds: one shown for one ingredient, one for two, and the
    /// last two together for three.
    /// </summary>
    private void SetItemDirBg(int iNeedItemNum)
    {
        switch(iNeedItemNum)
        {
            case 1:
                m_goItemDirBgList[0].SetActive(true);
                m_goItemDirBgList[1].SetActive(false);
                m_goItemDirBgList[2].SetActive(false);
                m_goItemDirBgList[3].SetActive(false);
                break;

            case 2:
                m_goItemDirBgList[0].SetActive(false);
                m_goItemDirBgList[1].SetActive(true);
                m_goItemDirBgList[2].SetActive(false);
                m_goItemDirBgList[3].SetActive(false);
                break;
                
            case 3:
                m_goItemDirBgList[0].SetActive(false);
                m_goItemDirBgList[1].SetActive(false);
                m_goItemDirBgList[2].SetActive(true);
                m_goItemDirBgList[3].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Called from the index setter before the field is assigned, so m_iCurShowCombineCfgIndex
    /// still holds the old index here.
    /// </summary>
    private void OnCheckItemChange(int iNewIndex)
    {
        if(iNewIndex == m_iCurShowCombineCfgIndex)
        {
            return;
        }
        
        // 如果点击的是打勾的 删掉比点击index大的cache里缓存的spt
        if( iNewIndex < m_iCurShowCombineCfgIndex)
        {
            // Example: with a chain of 3 and index 2, clicking check item 0 gives iStart 1 and
            // removes entries 1 and 2 from the recipe list.
            int iStart = iNewIndex + 1;
            m_lstItemCombineCfgCache.RemoveRange(iStart, (m_lstItemCombineCfgCache.Count - iStart));
            if (iStart < m_lstNeedItemNumCache.Count)
            {
                m_lstNeedItemNumCache.RemoveRange(iStart, (m_lstNeedItemNumCache.Count - iStart));
            }
        }
        else  // 反之添加一个spt 在checkitem对应的index下
        {
            // Moving forward relies on the new entry already being cached. That entry's output
            // item becomes the check item's icon.
            int index = m_lstItemCombineCfgCache[iNewIndex].CombineOutID;
            SetItemIconAndBg(m_lstItemCheckList[iNewIndex], "Texture", "Sprite", index);
        }     

        // 打开点击的checkitem, 关闭比点击的checkitem要大的, 剩下的设置为勾选
        for(int i = 0; i != m_lstItemCheckList.Count; ++i)
        {
            if(i == iNewIndex)
            {
                m_lstItemCheckList[i].SetActive(true);
                UnityUtility.SetChildObjectVisible(m_lstItemCheckList[i], "mark", true);
            }
            else if(i > iNewIndex)
            {
                m_lstItemCheckList[i].SetActive(false);
            }
            else
            {
                m_lstItemCheckList[i].SetActive(true);
                UnityUtility.SetChildObjectVisible(m_lstItemCheckList[i], "mark", false);
            }
        }
    }

    #region CallBack
    private void OnBackBtnClick(GameObject obj)
    {
        // Destroying the panel triggers OnDestroy, which removes the combine-result listener.
        Destroy(gameObject);
    }

    private void OnAddGoldBtnClicked(GameObject go)
    {
        GetGoodWayPanelUIScript.Create(mc_iItemID, m_iConsumeItemNum);
    }

    private void OnClickCombineOneBtn(GameObject go)
    {
        SendDataServer(false);
    }

    private void OnClickCombineAllBtn(GameObject go)
    {
        SendDataServer(true);
    }

    /// <summary>
    /// Sends the current recipe's ID and the all/one flag to the main server. The panel changes
    /// only when Combine_Item_Finish arrives.
    /// </summary>
    private void SendDataServer(bool isCombineAll)
    {
        Cmd.ItemCombine_Request req = new Cmd.ItemCombine_Request();
        req.combine_all = isCombineAll;
        req.combine_idx = m_lstItemCombineCfgCache[CurShowCombineCfgIndex].ID;
        
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ITEM_COMBINE, req);
    }

    /// <summary>
    /// Redraws the current recipe with fresh counts, then turns the effect off and on so it
    /// restarts even if it is still active.
    /// </summary>
    private void OnCombineItemRes()
    {
        ItemCombineConfig itemCmcCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        SetPanelDetailData(itemCmcCfg);

        m_goStrengthenLvUpEffect.SetActive(false);
        m_goStrengthenLvUpEffect.SetActive(true);
    }

    private void OnClickNeedItem(GameObject obj)
    {
        // Matches the clicked slot by name against slots 0-2 and passes that slot's ingredient ID
        // and needed count on.
        ItemCombineConfig itemCmcCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        for (int i = 0; i != 3; ++i)
        {
             if(obj.name == m_lstItemList[i].name)
            {
                if(0 == i)
                {
                    DoClickNeedItemEvent(itemCmcCfg.ItemID1, itemCmcCfg.ItemNum1);
                }
                else if(1 == i)
                {
                    DoClickNeedItemEvent(itemCmcCfg.ItemID2, itemCmcCfg.ItemNum2);
                }
                else if(2 == i)
                {
                    DoClickNeedItemEvent(itemCmcCfg.ItemID3, itemCmcCfg.ItemNum3);
                }
            }
        }
    }

    /// <summary>
    /// An ingredient with its own recipe (non-zero CombineId) is pushed onto the chain, with its
    /// needed count as the requested amount. Any other ingredient opens the acquisition panel.
    /// </summary>
    private void DoClickNeedItemEvent(int iItemId, int iItemNum)
    {
        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
        if (null == itemCfg)
        {
            Debug.Log("ItemTable is not exeist key " + iItemId);
            return;
        }

        if(0 != itemCfg.CombineId)
        {
            RefreshPanel(iItemId, iItemNum);
        }
        else
        {
            GetGoodWayPanelUIScript.Create(iItemId, iItemNum);
        }
    }

    private void OnClickItemCheckItem(GameObject obj)
    {
        // Loops over a fixed five check items, so the list must hold at least five. Setting the
        // index truncates the chain before the panel is redrawn.
        for (int i = 0; i != 5; ++i)
        {
            if (obj.name == m_lstItemCheckList[i].name)
            {
                CurShowCombineCfgIndex = i;
                ItemCombineConfig itemCmcCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
                SetPanelDetailData(itemCmcCfg);
            }
        }
    }

    /// <summary>
    /// Unlike SetPanelDetailData, this leaves the level flag, level tip, output count label and
    /// icons as they were.
    /// </summary>
    private void OnBuyItemFreshPanel()
    {
        ItemCombineConfig itemCmcCfg = m_lstItemCombineCfgCache[CurShowCombineCfgIndex];
        SetNeedItems(itemCmcCfg);
        UpdateCombineGold(itemCmcCfg);
        UpdaeBtnState();
    }

    /// <summary>
    /// Opens the panel as a modal with a pop-out effect and starts its chain. The second argument
    /// is the requested output count and reaches Init as iNeedItemNum.
    /// </summary>
    public static void Create(int iItemId, int iNeedItemID)
    {
        GameObject goCombineHero = UiFactory.Ins.ShowModalUI(UiPrefabName.CombineItemPanel, false, UIEffectType.PopOut);
        HeroAdvancedCombinePanelLogic  editPanelLogic = goCombineHero.GetComponent<HeroAdvancedCombinePanelLogic>();
        editPanelLogic.Init(iItemId, iNeedItemID);
    }
    #endregion
}
