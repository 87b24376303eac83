/*
 * Drives the hero shop panel by building four hero lists from the shop manager's entries: all of
 * them, plus one for each hero type 1–3. Each entry is marked as hired when the player already
 * owns a role with the same hero ID. A pool of eight recycled icon items in a draggable scroll
 * panel shows whichever list is active and highlights the entry matching currentData, while a
 * separate info view displays currentData itself. Picking an icon replaces currentData, plays an
 * effect and refreshes both views, and the filter callbacks swap which list is active.
 */
using UnityEngine;
using System.Collections.Generic;
public class HeroShopPanelLogic : DataUpdatePanel {
    public GameObject PageUp;
    public GameObject PageDown;
    public GameObject RootActorView;
    public GameObject BackBtn;
    public GameObject SelectAllCheckBox;
    public GameObject SelectTankCheckBox;
    public GameObject SelectDamageCheckBox;
    public GameObject SelectAssistCheckBox;

    private GameObject  m_HeroItemPrefab;
    private List<ShopHeroData> shopHerosList;
    private HeroInfoItemLogic m_heroItemLogic;
    private List<ShopHeroData> DamageHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> TankHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> AssistHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> AllHerosList = new List<ShopHeroData>();
    private ShopHeroData currentData;
    private int currentSelectHeroType;
    private GameObject  m_HeroImageItemNode;
    private GameObject  m_HeroImageItemPrefab;
    public GameObject  heroTableLayer;
    private UIDraggablePanelEx m_DraggablePanel;
    private GameObject effectPrefab;

	// Use this for initialization
	void Awake () {
        // Both listeners are removed again in OnDestroy, so any listener added here needs a
        // matching removal there.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Hire_Hero_Success, OnHireSuccess);
        AllHerosList = initHeroList(0);
        TankHerosList = initHeroList(1);
        DamageHerosList = initHeroList(2);
        AssistHerosList = initHeroList(3);
        shopHerosList = AllHerosList;
        // currentData starts as the first entry of the full list, so an empty shop list throws
        // here; ScrollItemDataChange and UpdateHeroAnimation both read currentData and need it set
        // before Start.
        currentData = shopHerosList[0];
    }



    // 构造英雄商店列表
    List<ShopHeroData> initHeroList(int heroType)
    {
        // Type 0 returns the manager's own list object, so AllHerosList shares its entries and
        // order, while types 1–3 get a new list of the same ShopHeroData objects filtered by
        // HeroType. Every call rewrites HasHireed on those shared objects, and each call computes
        // the same flag.
        List<ShopHeroData> heroShopList = new List<ShopHeroData>();
        // 初始化的时候设置是否英雄已经雇佣
        if (heroType == 0)
        {
            heroShopList = Singleton<HeroShopMG>.Ins.shopHerosList;
            foreach (var shopHero in heroShopList)
            {
                shopHero.HasHireed = false;
                // An entry counts as hired when any of the player's roles has its ActorHeroID; the
                // inner loop stops at the first match.
                foreach (var roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
                {
                    if (roleData.heroID == shopHero.heroShopConfig.ActorHeroID)
                    {
                        shopHero.HasHireed = true;
                        break;
                    }
                }
            }
        }
        else
        {
            // A type with no matching entries yields an empty list, which gives the scroll panel
            // an item count of zero.
            foreach (var shopHero in Singleton<HeroShopMG>.Ins.shopHerosList)
            {
                if (shopHero.heroShopConfig.HeroType == heroType)
                {
                    heroShopList.Add(shopHero);
                    shopHero.HasHireed = false;
                    foreach (var roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
                    {
                        if (roleData.heroID == shopHero.heroShopConfig.ActorHeroID)
                        {
                            shopHero.HasHireed = true;
                            break;
                        }
                    }
                }
            }
        }

        return heroShopList;
    }
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Hire_Hero_Success, OnHireSuccess);
        // Pairs with the UISys_EnableUI post for PanelType.Risk at the end of Start.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Risk, null, EventHandleType.InUpdate);
    }
	// Use this for initialization
	void Start () {
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_HeroImageItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/HeroImageItem");
        // Eight item objects are created once and handed to the draggable panel, which calls
        // ScrollItemDataChange to fill a pooled object with the entry at a given data index.
        for (int i = 0; i<8; i++)
        {
            GameObject go = NGUITools.AddChild(heroTableLayer, m_HeroImageItemPrefab);
            go.name += i.ToString();
            m_DraggablePanel.AddChildGameObject(go);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        UIEventListener.Get(PageDown).onClick = OnPageDownClick;
        UIEventListener.Get(PageUp).onClick = OnPageUpClick;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;

        m_HeroItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/HeroInfoItem");
        GameObject go2 = NGUITools.AddChild(RootActorView, m_HeroItemPrefab);
        m_heroItemLogic = go2.GetComponent<HeroInfoItemLogic>();
        // Both calls need m_DraggablePanel and m_heroItemLogic assigned above, so they must stay
        // after those lines.
        InitDownContentUi();
        initHeroShopData();
        // UpdateHeroAnimation is also registered through the base class's AddDataUpdateFunc.
        AddDataUpdateFunc(UpdateHeroAnimation, gameObject);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Risk, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    #region 下方列表初始化，团队更新
    private void InitDownContentUi()
    {
       UpdateAllItems();
    }
    private void UpdateAllItems()
    {
        UnityUtility.ResetScrollListView(heroTableLayer, m_HeroImageItemNode);
        if (m_DraggablePanel != null)
        {

            // ScrollItemDataChange indexes the active list, so the item count is taken from that
            // list on every redraw; the null check covers calls that arrive before Start has found
            // the panel.
            m_DraggablePanel.ItemMaxCount = shopHerosList.Count;

            m_DraggablePanel.UpdateAllItems(true);
        }
    }
    #endregion



    #region Hero战斗属性
    private void initHeroShopData()
    {
		// Invoke finds the method by its name string, so renaming UpdateHeroAnimation breaks this
		// call without a compile error; the info view appears 0.1 s after the panel is built.
		Invoke("UpdateHeroAnimation", 0.1f);
    }


    private void UpdateHeroShopData()
    {
        // The info view is hidden, the effect is spawned as a child of the panel at (0, 110, -35),
        // and 0.1 s later UpdateHeroAnimation loads the new currentData and shows the view again.
        m_heroItemLogic.gameObject.SetActive(false);
        effectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/zhuanzhichenggong");
        GameObject go = NGUITools.AddChild(gameObject, effectPrefab);
        go.transform.localPosition = new Vector3(0, 110, -35);
        Invoke("UpdateHeroAnimation", 0.1f);
    }
    private void UpdatecurrentSelectHeroType()
    {
        switch (currentSelectHeroType)
        {
                case 0:
                shopHerosList = AllHerosList;
                break;
                case 1:
                shopHerosList = TankHerosList;
                break;
                case 2:
                shopHerosList = DamageHerosList;
                break;
                case 3:
                shopHerosList = AssistHerosList;         
                break;
                default:
                break;
        }
        // A value outside 0–3 leaves the current list in place but still resets the scroll
        // position and redraws.
        m_DraggablePanel.ResetPosition();
        m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        UpdateAllItems();
    }
    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Items are recycled, so both highlight branches below are needed: an item that showed the
        // selected hero must lose its shine and scale when reused for another entry. Selection is
        // compared by heroShopConfig.ID, so it carries across the filtered lists.
        go.GetComponent<HeroImageItemLofic>() .SetHeroItemData(shopHerosList[iDataIndex], iDataIndex);
        go.GetComponent<HeroImageItemLofic>().mOnSelectClick = OnSelectItem;
        if (shopHerosList[iDataIndex].heroShopConfig .ID == currentData .heroShopConfig .ID)
        {
            go.GetComponent<HeroImageItemLofic>().SlotShine.SetActive(true);
            go.GetComponent<HeroImageItemLofic>().ScaleEnlarge(true);
        }
        else
        {
            go.GetComponent<HeroImageItemLofic>().SlotShine.SetActive(false);
            go.GetComponent<HeroImageItemLofic>().ScaleEnlarge(false);
        }
    }
    private void UpdateHeroAnimation()
    {
        m_heroItemLogic.SetHeroItemData(currentData);
        m_heroItemLogic.gameObject.SetActive(true);
    }
    /// <summary>
    /// Each filter callback sets its type only when its checkbox becomes active but rebuilds the
    /// list on every change, so a deactivation keeps the last chosen type.
    /// </summary>
    private void onDamageHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 2;
        }
        UpdatecurrentSelectHeroType();
    }
    private void onTankHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            
            currentSelectHeroType = 1;
        }
        UpdatecurrentSelectHeroType();
    }
    private void onAllHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 0;
        }
        UpdatecurrentSelectHeroType();
    }
    private void onAssistHeroActive(bool bIsActive)
    {
        if (bIsActive)
        {
            currentSelectHeroType = 3;
        }
        UpdatecurrentSelectHeroType();
    }
    private void OnSelectItem(int selectIndex)
    {
        // selectIndex indexes the active, possibly filtered list, the same one that filled the
        // item.
        currentData = shopHerosList[selectIndex];
        UpdateHeroShopData();
        // The full redraw moves the highlight to the newly chosen entry.
        UpdateAllItems();
    }
    #endregion

    #region 按钮事件
    private void OnPageDownClick(GameObject obj)
    {
       
    }
    private void OnPageUpClick(GameObject obj)
    {
       
    }
    private void OnBackBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes the listeners and posts the disable
        // event.
        Destroy(gameObject);
    }
    #endregion

    #region notification
    private void OnRefreshShopHeroUi()
    {
        UpdateAllItems();
    }
    private void OnHireSuccess()
    {
    }
    #endregion

	// Update is called once per frame
	void Update ()
    {
	
	}
}
