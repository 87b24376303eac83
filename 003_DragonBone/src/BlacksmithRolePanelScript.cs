/*
 * Shows one hired hero's seven equipment slots, name, quality, level, stars, fight capacity and a
 * rendered model, and passes the chosen equipment to the mounting logic. The static selectHeroId
 * and selectItemId can be set before the panel starts. Start builds the hero list sorted by
 * Compare, binds the slots, refreshes them, then applies any preselected item. The arrow buttons
 * only change selectHeroId and broadcast Select_Hero; the listener registered in Awake turns that
 * broadcast into RefreshItemSlot, which redraws everything for that hero.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
public class BlacksmithRolePanelScript : DataUpdatePanel
{
    public GameObject Backbtn;
    public GameObject BtnLeft;
    public GameObject BtnRight;
    public GameObject NormalLayer;
    public GameObject LeftArea;
    public GameObject RightArea;
    public StarLayerLogic starLayerLogic;
    public UISprite QualitySprite;
    public UILabel NameLaber;
    public UILabel FightCapacity;
    public UILabel HeroLvLaber;
    public UILabel JewelMountDesc;
    public UILabel JewelMountDesc2;
    public UILabel JewelMountDesc3;
    public UILabel FightCapacityLabel;
    public UILabel degreeLabel;
    public JewelMountingLogic MoutingLogic;

    public GameObject BagPanel;
    public GameObject AllSlots;

    /// <summary>
    /// Shared by every instance; 0 means no hero chosen yet and is resolved to the first hero of
    /// the sorted list. OnDestroy does not reset it, so the next opening shows the last hero
    /// viewed.
    /// </summary>
    public static int selectHeroId = 0;

    List<int> AllHiredHeroList;

    /// <summary>
    /// Index i holds the child "EquipSolt" plus (i + 1) and shows entry i of the hero's _equipments
    /// array.
    /// </summary>
    private EquipItemSolt[] _resouceSlots = new EquipItemSolt[7];
    private List<int> _resourceList = new List<int>();

    private RoleData currentHero;
    private iCombatInstance CombatInstance;

    /// <summary>
    /// -1 means nothing preselected; Start applies any other value once, and OnDestroy resets it to
    /// -1.
    /// </summary>
    public static int selectItemId = -1;

    /// <summary>
    /// Kept across refreshes, so after a hero switch the same slot object stays selected and shows
    /// the new hero's item.
    /// </summary>
    private ClickableSlotLogic currentSelectSlot;

    /// <summary>
    /// Selected on the first refresh when nothing was chosen, which is the child "EquipSolt4".
    /// </summary>
    private int m_defaultEquipSelectIndex = 3;

    void Awake()
    {
        // OnDestroy removes exactly these four handlers, including the Select_Hero one this panel
        // also broadcasts to.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, getItemData);        
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, getItemData);
        selectItemId = -1;
    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(Backbtn).onClick = OnBackbtnClicked;
        UIEventListener.Get(BtnLeft).onClick = OnBtnLeftClicked;
        UIEventListener.Get(BtnRight).onClick = OnBtnRightClicked;
        BagPanel.GetComponent<BagUiScript>().ChangeBagLaber(1);

        // The slot array must be filled before RefreshItemSlot indexes all seven entries, and the
        // preselected item is applied after the refresh so it overrides the default slot.
        InitAllHeroIList();
        findResourceSlot();
        InitEquipmentItemsSlotsData(GetselectHeroId());

        // OnSelectEquip does nothing when no slot holds this item, leaving the default selection.
        if (selectItemId != -1)
        {
            OnSelectEquip(selectItemId);
        }

        AddDataUpdateFunc(refreshItemSlot, gameObject);
        setPanelLabel();
    }



    public static void SetselectHeroId(int heroId)
    {
        selectHeroId = heroId;
    }

    public static void SetselectItemId(int ItemId)
    {
        selectItemId = ItemId;
    }

    /// <summary>
    /// With no hero chosen, rebuilds AllHiredHeroList in Compare order and returns its first entry
    /// without storing it in selectHeroId; with no hired heroes the [0] index throws.
    /// </summary>
    public int GetselectHeroId()
    {
        if (selectHeroId == 0)
        {
            AllHiredHeroList = new List<int>();
            AllHiredHeroList.Clear();
            foreach (int it in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Keys)
            {
                AllHiredHeroList.Add(it);
            }
            AllHiredHeroList.Sort(Compare);
            return AllHiredHeroList[0];
        }
        else
        {
            return selectHeroId;
        }
    }

    /// <summary>
    /// Acts only when the slot's item id is in _resourceList: removes one entry and clears the
    /// slot.
    /// </summary>
    public void DeleteEquipmentResource(ClickableSlotLogic slot)
    {
        if(_resourceList.Contains(slot.ItemId))
        {
            _resourceList.Remove(slot.ItemId);
            slot.ResetItemData(false);
        }
    }

    /// <summary>
    /// Returns silently when no slot holds the id; otherwise clears slot shine before lighting the
    /// target, makes it current and sends its item to the mounting logic.
    /// </summary>
    void OnSelectEquip(int ItemID)
    {
        EquipItemSolt targetSlot = getSlotByItemId(ItemID);
        if (targetSlot == null) return;
        else
        {
            targetSlot.CloseAllSlotShine();
            targetSlot.OpenSlotShine();
            currentSelectSlot = targetSlot;
            MoutingLogic.selectEquip(currentSelectSlot.ItemId);
        }
    }

    /// <summary>
    /// Scans in slot order; the first slot holding the id wins, and null comes back when none does.
    /// </summary>
    EquipItemSolt getSlotByItemId(int ItemID)
    {
        EquipItemSolt targetSlot = null;
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            if (_resouceSlots[i].ItemId == ItemID)
            {
                targetSlot = _resouceSlots[i];
                break;
            }
        }
        return targetSlot;
    }

    void setPanelLabel()
    {
        JewelMountDesc.text = Localization.instance.Get("prefabs_67_01");
        JewelMountDesc2.text = Localization.instance.Get("prefabs_67_02");
        JewelMountDesc3.text = Localization.instance.Get("prefabs_67_03");
        FightCapacityLabel.text = Localization.instance.Get("prefabs_67_04");
        degreeLabel.text = Localization.instance.Get("prefabs_67_05");
    }

    /// <summary>
    /// Reached from slot clicks and the Role_Equip_Item_Selected broadcast; unlike OnSelectEquip it
    /// leaves slot shine unchanged.
    /// </summary>
    void getItemData(ClickableSlotLogic slot)
    {
      currentSelectSlot = slot;
      MoutingLogic.selectEquip(slot.ItemId);
    }

    void refreshItemSlot()
    {
        RefreshItemSlot(GetselectHeroId());
    }

    void OnRoleEquipChange(int heroId)
    {
        RefreshItemSlot(GetselectHeroId());
    }

    /// <summary>
    /// Reads selectHeroId directly, relying on Start having set it; only the fight capacity label
    /// changes.
    /// </summary>
    void OnAttributeChange()
    {
        int heroId = selectHeroId;
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        FightCapacity.text = data.fightingCapacity.ToString();
    }

    /// <summary>
    /// Missing children are skipped and leave their entry null; found slots get their index as grid
    /// id, no drag or tips, and clicks routed to getItemData.
    /// </summary>
    void findResourceSlot()
    {
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            string slotId = "EquipSolt" + (i + 1).ToString();
            if(AllSlots.transform.Find(slotId) == null ) continue;
            _resouceSlots[i] = AllSlots.transform.Find(slotId).GetComponent<EquipItemSolt>();
            _resouceSlots[i].SetGridId(i);
            _resouceSlots[i].IsEnableDrag = false;
            _resouceSlots[i].IsNeedTips = false;
            _resouceSlots[i].onItemClicked += getItemData;
        }
    }

    void InitEquipmentItemsSlotsData(int heroId)
    {
        RefreshItemSlot(heroId);
    }

    /// <summary>
    /// The previous model is destroyed first so only one remains; the new one sits under LeftArea's
    /// RoleInfoPanel at (21, 46, -5), scaled 1.2 on x and y with z kept.
    /// </summary>
    void HeroDefaultAnimation()
    {
        if (CombatInstance != null)
        {
            Destroy(CombatInstance.gameObject);
            CombatInstance = null;
        }
        int heroId = GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        currentHero = data;
        CombatInstance = new UIPlayerCreator().CreateIns(currentHero,LeftArea.transform.Find("RoleInfoPanel"));
        CombatInstance.transform.localPosition = new Vector3(21.0f, 46.0f, -5);
        CombatInstance.transform.localScale = new Vector3(1.2f, 1.2f, CombatInstance.transform.localScale.z);

    }

    /// <summary>
    /// Stores heroId as the selection for GetselectHeroId and the arrows. Every slot is cleared,
    /// then filled where the entry is non-zero: with _equipments[2] = 5001, slot 2 shows item 5001,
    /// while slots whose entry is 0 stay empty.
    /// </summary>
    void RefreshItemSlot(int heroId)
    {
        selectHeroId = heroId;

        RoleData data= Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        currentHero = data;

        UISprite heroFigure = BagPanel.transform.Find("EquipmentBG").GetComponent<UISprite>();
        UnityUtility.SetHeroColourByEvolveStar(heroFigure, data.GetQuality());
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, data.GetQuality());
        NameLaber.text = UnityUtility.GetColourStringByQuality(data._Name, data.GetQuality());
        FightCapacity.text = data.fightingCapacity.ToString();

        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            _resouceSlots[i].ResetItemData(false);
            if (data._equipments[i] != 0)
            {
                int itemId = data._equipments[i];
                _resouceSlots[i].IsEnableDrag = false;
                _resouceSlots[i].IsNeedTips = false;
                _resouceSlots[i].SetItemData(itemId);
            }
        }

        // Only the first refresh falls back to index 3.
        if (currentSelectSlot == null)
            currentSelectSlot = _resouceSlots[m_defaultEquipSelectIndex];

        OnSelectEquip(currentSelectSlot.ItemId);

        HeroDefaultAnimation();

        HeroLvLaber.text = data._Level.ToString();
        starLayerLogic.SetStarActive(data.GetEvoloveStar(), data.GetMaxEvoloveStar());
    }

    /// <summary>
    /// Higher level first, ties by ascending heroID: levels 30 and 25 put the level 30 hero first;
    /// two level 30 heroes with ids 7 and 12 put id 7 first.
    /// </summary>
    int Compare(int id_a, int id_b)
    {
        RoleData data_a = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[id_a];
        RoleData data_b = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[id_b];
        if (data_a._Level < data_b._Level)
        {
            return 1;
        }
        else if (data_a._Level > data_b._Level)
        {
            return -1;
        }
        else
        {
            if (data_a.heroID > data_b.heroID)
                return 1;
            if (data_a.heroID < data_b.heroID)
                return -1;
        }
        return 0;
    }

    void InitAllHeroIList()
    {
        AllHiredHeroList = new List<int>();
        AllHiredHeroList.Clear();
        foreach (int it in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Keys)
        {
            AllHiredHeroList.Add(it);
        }
        AllHiredHeroList.Sort(Compare);
        // A hero set through SetselectHeroId is kept.
        if (selectHeroId == 0)
        {
            selectHeroId = AllHiredHeroList[0];
        }
    }

    /// <summary>
    /// An id not in the list gives 0, so it is treated as the first entry.
    /// </summary>
    int GetIndexInHiredHeroList(int heroId)
    {
        for (int i = 0; i < AllHiredHeroList.Count; i++ )
        {
            if(heroId == AllHiredHeroList[i])
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Wraps from the first hero to the last: with 4 heroes, index 0 moves to index 3.
    /// </summary>
    void OnBtnLeftClicked(GameObject obj)
    {
        int currentheroIndex = GetIndexInHiredHeroList(selectHeroId);
        if (currentheroIndex == 0)
        {
            int hiredHeroNum = AllHiredHeroList.Count;
            selectHeroId = AllHiredHeroList[hiredHeroNum - 1];
        }
        else
        {
            selectHeroId = AllHiredHeroList[currentheroIndex-1];

        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, selectHeroId);
    }

    /// <summary>
    /// Wraps from Count - 1 to 0; with one hero both arrows keep the same selection.
    /// </summary>
    void OnBtnRightClicked(GameObject obj)
    {
        int currentheroIndex = GetIndexInHiredHeroList(selectHeroId);
        if (currentheroIndex == AllHiredHeroList.Count - 1)
        {
            selectHeroId = AllHiredHeroList[0];
        }
        else
        {
            selectHeroId = AllHiredHeroList[currentheroIndex + 1];

        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, selectHeroId);
    }

    void OnBackbtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject,UIEffectType.SwitchOut);
    }

}
