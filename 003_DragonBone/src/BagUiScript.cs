/*
 * Runs a paged inventory panel that holds its own set of player items and shows one of five tabs
 * in a fixed grid of 240 slots, 12 to a page. Init builds mBagItems and _mBagItemList from player
 * data, and UpdateBagItemsSlotsData filters and sorts the chosen tab into _ItemList, where id i
 * goes to slot i. Other panels and network replies then add or remove items through notifications,
 * and the counts and slots are patched in place. Because the tab, the page and both item
 * collections are shared by every handler, a rebuild has to read an up-to-date mBagItems. Page
 * changes slide the grid with a tween and then re-add slot effects for the visible page.
 */
using UnityEngine;
using Net;
using Cmd;
using ProtoBuf;
using System.Collections.Generic;

public class BagUiScript : DataUpdatePanel
{
	#region Data
    /// <summary>
    /// Caps the page count set by FreshMaxPage; only MaxPage/2 of these (BagGrid1–BagGrid10) have
    /// their visibility toggled there.
    /// </summary>
    private const int MaxPage = 20;
    /// <summary>
    /// Slots per EquipmentArea inside a page, used by findResourceSlot to build child names.
    /// </summary>
    private const int MaxRow = 3;
    /// <summary>
    /// Slots per page: slot i is on page i / 12, so slot 26 is on page 2.
    /// </summary>
    private const int bagCellNums = 12;

	/// <summary>
	/// Returns true when the receiver took the slot's item, and OnRemoveBagItem then deletes it
	/// from the bag.
	/// </summary>
	public delegate bool OnItemSelected(ClickableSlotLogic solt);
	public OnItemSelected onItemSelected;
	public GameObject LayerGrid;
	public GameObject checkBox1,checkBox2,checkBox3,checkBox4,checkBox5;
    public GameObject PageUp,PageDown;
	public GameObject CloseBtn;
    public TweenPosition _tweenPosition;
    private int currentPage = 0;
    private int m_iCurMaxPage;
	private GameObject PlayerWealthArea;
	private bool CheckGemType = false;
	private int _equipItemId;
	// drag for sell or just use
	public ClickableSlotLogic currentSellItemSolt;
	public int currentSellItemNum;

	/// <summary>
	/// Pending slot for a use request; the success handlers read it, deduct from it and set it back
	/// to null.
	/// </summary>
	public ClickableSlotLogic currentUseItemSolt;
	public int currentUseItemNum;
	
    /// <summary>
    /// Ordered ids for the current tab. Its index equals the slot index that shows the item, and it
    /// is rebuilt on every tab refresh.
    /// </summary>
    private List<int> _ItemList = new List<int>();
	/// <summary>
	/// Ids kept in the bag, in insertion order, which the tab filters walk; it is kept in step with
	/// the keys of mBagItems on every add and remove.
	/// </summary>
	private List<int> _mBagItemList = new List<int>();
    /// <summary>
    /// Bag entries keyed by item id. Counts shown in slots come from here, not from the player
    /// data.
    /// </summary>
    Dictionary<int, ItemData> mBagItems = new Dictionary<int, ItemData>();
    /// <summary>
    /// 240 slots = 20 pages × 12, filled once by findResourceSlot in Awake.
    /// </summary>
    private ClickableSlotLogic[] _equipmentSlots = new BagItemSolt[240];
    /// <summary>
    /// Selected tab 0–4; the default 2 opens on the consumables tab through the switch in
    /// UpdateBagItemsSlotsData.
    /// </summary>
    private int _Laber_Select_Index = 2;
    private GameObject[] checkbox = new GameObject[5];

    //是否使用镜头剪辑
    bool usedCameraClip = true;

	#endregion
	#region MonoBehaviour methods

    /// <summary>
    /// Slots and listeners are set up here, before Start wires buttons and calls Init, so that
    /// notifications and data refreshes find the slot array filled.
    /// </summary>
    void Awake()
    {
        PlayerWealthArea = GameObject.Find("PlayerWealthArea");
        checkbox[0] = checkBox1;
        checkbox[1] = checkBox2;
        checkbox[2] = checkBox3;
        checkbox[3] = checkBox4;
        checkbox[4] = checkBox5;

        // With no tween assigned, the grid's own TweenPosition is used and usedCameraClip turns
        // false, which picks the branch taken in resetTweenPositionAnimation.
        if (_tweenPosition == null)
        {
            usedCameraClip = false;
            _tweenPosition = LayerGrid.GetComponent<TweenPosition>();
        }
        findResourceSlot();

        // The equip and place events share OnRemoveBagItem. Each listener added here has a
        // matching removal in OnDestroy.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gold_Update, UpdateGold);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Token_Update, UpdateToken);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Equip_Bag_Item, OnRemoveBagItem);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Place_Bag_Item, OnRemoveBagItem);
		Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Gem_Bag_Item, OnGemBagItem);
        // The parameterless overload runs Init, so a data refresh rebuilds the bag from player
        // data rather than only redrawing the tab.
        AddDataUpdateFunc(UpdateBagItemsSlotsData, gameObject);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Sell_Bag_Item_Success, OnSellItem);
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Use_Bag_Item_Success, OnUseItem);
		Singleton<NotificationMG>.Ins.AddListener<Cmd.ItemList_Response,bool>(AllEvent.Use_Item_Box_Success,OnUseItemBox);  
    }

    /// <summary>
    /// Removes the same event and handler pairs that Awake added; keep the two lists in step when
    /// adding events.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gold_Update, UpdateGold);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Token_Update, UpdateToken);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Equip_Bag_Item, OnRemoveBagItem);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Place_Bag_Item, OnRemoveBagItem);
		Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Gem_Bag_Item, OnGemBagItem);
		 Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Sell_Bag_Item_Success, OnSellItem);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Use_Bag_Item_Success, OnUseItem);
		Singleton<NotificationMG>.Ins.RemoveListener<Cmd.ItemList_Response,bool>(AllEvent.Use_Item_Box_Success,OnUseItemBox); 
	}
	void Start () 
	{
        MoreMessageSpin.Ins.Hide();
		UIEventListener.Get(checkBox1).onClick = OnCheckboxClicked;
		UIEventListener.Get(checkBox2).onClick = OnCheckboxClicked;
		UIEventListener.Get(checkBox3).onClick = OnCheckboxClicked;
		UIEventListener.Get(checkBox4).onClick = OnCheckboxClicked;
		UIEventListener.Get(checkBox5).onClick = OnCheckboxClicked;

        UIEventListener.Get(PageUp).onClick = OnPageUp;
        UIEventListener.Get(PageDown).onClick = OnPageDown;
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
		// Opened beside the hero panel (the role system), the bag hands its pieces on to that panel.
		RoleEquipmentUiScript rolePanel = (RoleEquipmentUiScript)FindObjectOfType(typeof(RoleEquipmentUiScript));
		if (rolePanel != null && SystemMG.Ins.GetUiSystemState() == UiSystemState.RoleSystem)
			onItemSelected = rolePanel.AddEquipmentResource;
		 // Init runs after onItemSelected is chosen, so the first drawn tab already belongs to a
		 // panel with its selection handler.
		 Init();
	}
	#endregion
	#region Public methods
	/// <summary>
	/// Rebuilds both bag collections from DataCenter player data, then redraws the current tab
	/// without resetting currentPage.
	/// </summary>
	public void Init()
	{
		mBagItems.Clear();
		_mBagItemList.Clear();

		// In the Blacksmith and ShowItem states every item is listed, including those with a
		// heroID, and the close button is hidden. Other states list only items whose heroID is 0.
		if(SystemMG.Ins.GetUiSystemState() == UiSystemState.Blacksmith || SystemMG.Ins.GetUiSystemState() == UiSystemState.ShowItem)		
		{
			CloseBtn.SetActive(false);
			foreach(KeyValuePair<int,ItemData> data in DataCenter.Ins.m_PlayerData.m_ItemDatas)
	        {
	            // Each bag entry is a new ItemData built from the player's entry; bag counts are
	            // then changed on these instances.
	            ItemData itemCopy = new ItemData(data.Value);  
	            mBagItems.Add(itemCopy._itemId, itemCopy);        
	            _mBagItemList.Add(itemCopy._itemId); 
	        }
		}
		else
		{
			foreach(KeyValuePair<int,ItemData> data in DataCenter.Ins.m_PlayerData.m_ItemDatas)
	        {
	            if (data.Value.heroID == 0)
	            {
					ItemData itemCopy = new ItemData(data.Value);
	                mBagItems.Add(itemCopy._itemId, itemCopy);
	                _mBagItemList.Add(itemCopy._itemId);                
	            }
	        }
		}
		SetCurrentPageHighLight(0);
		UpdateBagItemsSlotsData(_Laber_Select_Index);		
	}

	void UpdateGold()
	{
	}
	void UpdateToken()
	{
	}
	#endregion	
	#region private click event
  
	/// <summary>
	/// The click sound plays even at the first page, where the page does not move.
	/// </summary>
	void OnPageUp(GameObject obj)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000007).SoundPath);
        if (currentPage > 0)
        {
            currentPage--;
            resetTweenPositionAnimation();
        }
    }
    void OnPageDown(GameObject obj)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000007).SoundPath);
        // The last page index is m_iCurMaxPage - 1, so with 3 pages currentPage stops at 2.
        if (currentPage < m_iCurMaxPage - 1)
        {
            currentPage++;
            resetTweenPositionAnimation();
        }       
    }
	void OnCloseBtnClick(GameObject obj)
	{
		Destroy(this.gameObject);
	}

	/// <summary>
	/// The tab is chosen by the GameObject name. Each branch rebuilds from page 0, stores the tab
	/// index and broadcasts it for other panels.
	/// </summary>
	void OnCheckboxClicked(GameObject obj)
	{
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000008).SoundPath);
		if(obj.name == "Checkbox1")
		{
			InitBagItemsSlotsData(0);
			_Laber_Select_Index = 0;
			NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,0);
		}
		else if(obj.name == "Checkbox2")
		{
			InitBagItemsSlotsData(1);
			_Laber_Select_Index = 1;
			NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,1);
		}
		else if(obj.name == "Checkbox3")
		{
			InitBagItemsSlotsData(2);
			_Laber_Select_Index = 2;
			NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,2);
		}
		else if(obj.name == "Checkbox4")
		{
			InitBagItemsSlotsData(3);
			_Laber_Select_Index = 3;
			NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,3);
		}
		else if(obj.name == "Checkbox5")
		{
			InitBagItemsSlotsData(4);
			_Laber_Select_Index = 4;
			NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,4);
		}
	}
	/// <summary>
	/// Checks only the checkbox at index and unchecks the rest. An index outside 0–4 unchecks all
	/// of them, and then no index is stored or broadcast.
	/// </summary>
	void SetCheckBoxBtnActive(int index)
	{
		for(int i = 0; i < checkbox.Length; i++)
		{
			if(i == index)
			{				
				checkbox[i].GetComponent<UICheckbox>().isChecked = true;
				_Laber_Select_Index = i;
				NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index,i);
			}
			else
			{
				checkbox[i].GetComponent<UICheckbox>().isChecked = false;
			}
		}
	}
	#endregion
	#region private methods

    /// <summary>
    /// Maps the flat slot index to a child path: for i = 17, BagGrid = 17/12+1 = 2, EquipmentArea =
    /// (17%12)/3+1 = 2 and EquipmentSlot = 17%3+1 = 3. So each page has 4 areas of 3 slots, and
    /// GridId is i+1 = 18.
    /// </summary>
    void findResourceSlot()
    {
        for( int i = 0; i < _equipmentSlots.Length; i++ )
        {
            string BagGridName = "BagGrid" + (i / bagCellNums + 1).ToString();
			string EquipmentAreaName = "EquipmentArea" + (((i % bagCellNums) / MaxRow) + 1).ToString();
			string EquipmentSlotName = "EquipmentSlot" + ((i % MaxRow) + 1).ToString();
			_equipmentSlots[i] = LayerGrid.transform.FindChild(BagGridName).FindChild(EquipmentAreaName).FindChild(EquipmentSlotName).GetComponent<BagItemSolt>();
			_equipmentSlots[i].SetGridId(i+1);
        }
    }
	
	/// <summary>
	/// Returns to page 0 by moving the grid straight to x = 0, with no tween.
	/// </summary>
	void ResetInit()
	{
		currentPage = 0;
		SetCurrentPageHighLight(currentPage);
		LayerGrid.transform.localPosition = new Vector3(0,LayerGrid.transform.localPosition.y,LayerGrid.transform.localPosition.z);
	}

	void UpdateBagItemsSlotsData()
	{
		Init();
	}
	void InitBagItemsSlotsData(int index)
	{
		ResetInit();
		UpdateBagItemsSlotsData(index);		
	}

    /// <summary>
    /// Clears all 240 slots first so that nothing from the previous tab stays visible. It then
    /// builds _ItemList for the tab and fills the slots in order, and effects are added only on the
    /// current page. FreshMaxPage runs last because it reads the new _ItemList count.
    /// </summary>
    void UpdateBagItemsSlotsData(int index)
    {
        for (int i = 0; i < _equipmentSlots.Length; i++)
        {
            _equipmentSlots[i].ResetItemData(false);
        }
        switch(index)
        {
        	case 0:
				InitBagEquipmentSlotsData();
        		break;
        	case 1:
				InitBagGemItemSlotsData();
        		break;
        	case 2:
				InitBagConsumablesItemSlotsData();
        		break;
        	case 3:
				InitBagDrawingItemSlotsData();
        		break;
			case 4:
				InitBagHasEquipItemSlotsData();
				break;
        	default:
        		break;
        }

	    // RoleSystem marks each item as equippable for the selected hero, gem-check mode greys
	    // gems that do not fit _equipItemId, and otherwise slots are filled plainly.
	    if(SystemMG.Ins.GetUiSystemState() == UiSystemState.RoleSystem)
	    {
			InitBagItemCanEquip(DataCenter.Ins.mGameRoleSystemUiData.CurrentSelectHero);
	    }
		else if(CheckGemType)
		{
			InitGemItemCanInlay();
		}
		else
		{			
			for (int i = 0; i < _ItemList.Count; i++)
	        {
	            int ItemId = _ItemList[i];
	            _equipmentSlots[i].SetItemData(ItemId, mBagItems[ItemId].itemnum);				
	        }
		}

        for (int i = 0; i < _equipmentSlots.Length; i++)
        {
            if(_equipmentSlots[i].UiEffect != null)
            {
				_equipmentSlots[i].UiEffect.SetActive(false);
            }

            // Quality 0 stands for an empty slot, whose id is 0.
            int ItemId = _equipmentSlots[i].ItemId;
            int quality = 0;
            if(ItemId != 0)
            {
				quality = mBagItems[ItemId]._quality;
            }
			
			if(i / bagCellNums == currentPage)
            {
				_equipmentSlots[i].AddUiEffect(quality);
            }

        }
		FreshMaxPage();
	}
	void FreshMaxPage()
	{
		// Integer division plus one: 25 items give 25/12+1 = 3 pages, and exactly 24 items also
		// give 3, the last one empty.
		m_iCurMaxPage = _ItemList.Count / bagCellNums + 1;
		if (m_iCurMaxPage > MaxPage )
		{
			m_iCurMaxPage = MaxPage;
		}
		
		// Counts down from MaxPage/2 = 10 and shows BagGrid i only when i ≤ m_iCurMaxPage.
		for(int i = MaxPage/2; i > 0; i--)
		{
			string strBagGridName = "BagGrid" + i;
			if(i > m_iCurMaxPage)
			{
				LayerGrid.transform.FindChild(strBagGridName).gameObject.SetActive(false);
			}
			else
			{
				LayerGrid.transform.FindChild(strBagGridName).gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// heroIndex indexes choosedRole, not a hero id. When there are more items than slots, an error
	/// is logged and the slots stay empty.
	/// </summary>
	void InitBagItemCanEquip(int heroIndex)
	{
		if(_ItemList.Count > _equipmentSlots.Length)
		{
			DebugEx.Error("背包物品超出格子数");
			return;
		}

        for (int i = 0; i < _ItemList.Count; i++)
        {
            int ItemId = _ItemList[i];
			if(!CheckCanEquipt(mBagItems[ItemId]._type,
				mBagItems[ItemId]._Subtype, 
				ItemId, 
				heroIndex)
				)
			{
				_equipmentSlots[i].canEquip = false;
			}
			else
			{
				_equipmentSlots[i].canEquip = true;
			}
            _equipmentSlots[i].SetItemData(ItemId, mBagItems[ItemId].itemnum);
        }		
	}
	/// <summary>
	/// Only gems can be greyed out here; every other item stays equippable.
	/// </summary>
	void InitGemItemCanInlay()
	{
		for (int i = 0; i < _ItemList.Count; i++)
        {
            int ItemId = _ItemList[i];

			if(mBagItems[ItemId]._type == (int)ItemType.Gem 
				&& !CheckGemTypeIfMatch(ItemId ,_equipItemId)
				)
			{
				_equipmentSlots[i].canEquip = false;
			}
			else
			{
				_equipmentSlots[i].canEquip = true;
			}
            _equipmentSlots[i].SetItemData(ItemId, mBagItems[ItemId].itemnum);
        }
	}

	#region 背包物品排序
	/// <summary>
	/// Sort order: type ascending, subtype ascending, then quality, required level and
	/// fightingCapacity descending. Full ties return 0, so their order after List.Sort is not
	/// fixed.
	/// </summary>
	int Compare(int id_a, int id_b)
	{
		ItemData data_a = mBagItems[id_a];
		ItemData data_b = mBagItems[id_b];
		// type
		if(data_a._type < data_b._type)
		{
			return -1;
		}
		if(data_a._type > data_b._type)
		{
			return 1;
		}
		// subtype
		if(data_a._Subtype < data_b._Subtype)
		{
			return -1;
		}
		if(data_a._Subtype > data_b._Subtype)
		{
			return 1;
		}
		// quality
		if(data_a._quality > data_b._quality)
		{
			return -1;
		}
		if(data_a._quality < data_b._quality)
		{
			return 1;
		}
		// level
		if(data_a._needLv > data_b._needLv)
		{
			return -1;
		}
		if(data_a._needLv < data_b._needLv)
		{
			return 1;
		}
		// 属性战斗力
		if(data_a.fightingCapacity > data_b.fightingCapacity)
		{
			return -1;
		}
		if(data_a.fightingCapacity < data_b.fightingCapacity)
		{
			return 1;
		}
		return 0;
	}
	#endregion

	/// <summary>
	/// Equipment tab: normal-pack items with no hero, _inBag 0 and a positive count. In blacksmith
	/// inlay mode an item also needs at least one of _hole[0..2] to be non-negative.
	/// </summary>
	void InitBagEquipmentSlotsData()
    {
		_ItemList.Clear();
		if (DataCenter.Ins.m_PlayerData == null) return;

		foreach(int _id in _mBagItemList)
		{
			if(!mBagItems.ContainsKey (_id))
			{
				continue;
			}
			ItemData data = mBagItems[_id];
	        if ( data._PackType == (int)PackageType.Normal 
				&& data.heroID == 0 
				&& data._inBag == 0
				&& data.itemnum > 0)
	        {	
				if(!SystemMG.Ins.GetBlacksmithIsInlay())
				{
					_ItemList.Add(data._itemId);
				}
				else
				{
					if(data._hole[0]>=0 || data._hole[1] >= 0 ||data._hole[2] >= 0)
					{
						_ItemList.Add(data._itemId);	
					}	
				}
	        }
		}
		_ItemList.Sort(Compare);
    }

	/// <summary>
	/// Items with a positive _SortValue come first in ascending order, and zeros go last: values 3,
	/// 0, 1 sort as 1, 3, 0.
	/// </summary>
	int SortCompare(int id_a, int id_b)
	{
		ItemData data_a = mBagItems[id_a];
		ItemData data_b = mBagItems[id_b];
		if(data_a._SortValue == 0 && data_b._SortValue > 0)
		{
			return 1;
		}
		if(data_a._SortValue > 0 && data_b._SortValue == 0)
		{
			return -1;
		}
		if(data_a._SortValue < data_b._SortValue)
		{
			return -1;
		}
		if(data_a._SortValue > data_b._SortValue)
		{
			return 1;
		}
		return 0;
	}

    /// <summary>
    /// Gem tab: jewel-pack items with no hero. Stackable ones (_overlay 1) need a positive count,
    /// and the others need _inBag 0.
    /// </summary>
    void InitBagGemItemSlotsData()
    {
		_ItemList.Clear();
		if (DataCenter.Ins.m_PlayerData == null) return;

		foreach(int _id in _mBagItemList)
		{
			if(!mBagItems.ContainsKey (_id))
			{
				continue;
			}
			ItemData data = mBagItems[_id];
	        if ( data._PackType == (int)PackageType.Jewel 
				&& data.heroID == 0 )
	        {
	        	if(data._overlay == 1 && data.itemnum >0)
	        	{
					_ItemList.Add(data._itemId);
	        	}
	        	else if(data._inBag == 0)
				{
					_ItemList.Add(data._itemId);
				}
	        }
		}
		_ItemList.Sort(SortCompare);
    }

    /// <summary>
    /// Consumables tab, with the same rules as the gem tab but for the consume pack.
    /// </summary>
    void InitBagConsumablesItemSlotsData()
    {
		_ItemList.Clear();
		if (DataCenter.Ins.m_PlayerData == null) return;

		foreach(int _id in _mBagItemList)
		{
			if(!mBagItems.ContainsKey (_id))
			{
				continue;
			}
			ItemData data = mBagItems[_id];
	        if ( data._PackType == (int)PackageType.Consume 
				&& data.heroID == 0 )
	        {
	        	if(data._overlay == 1 && data.itemnum >0)
	        	{
					_ItemList.Add(data._itemId);
	        	}
	        	else if(data._inBag == 0)
				{
					_ItemList.Add(data._itemId);
				}
	        }
		}
		_ItemList.Sort(SortCompare);
    }

    /// <summary>
    /// Drawing tab, with the same rules for the drop pack. This list is not sorted, so it keeps
    /// _mBagItemList order.
    /// </summary>
    void InitBagDrawingItemSlotsData()
    {
		_ItemList.Clear();
		if (DataCenter.Ins.m_PlayerData == null) return;

		foreach(int _id in _mBagItemList)
		{
			if(!mBagItems.ContainsKey (_id))
			{
				continue;
			}
			ItemData data = mBagItems[_id];
	        if ( data._PackType == (int)PackageType.Drop 
				&& data.heroID == 0 )
	        {
	        	if(data._overlay == 1 && data.itemnum > 0)
	        	{
					_ItemList.Add(data._itemId);
	        	}
	        	else if(data._inBag == 0)
				{
					_ItemList.Add(data._itemId);
				}
	        }
		}
    }

	/// <summary>
	/// Lists normal-pack items whose heroID matches a chosen role, grouped by role order. Under
	/// inlay mode the same hole rule as the equipment tab applies, and the list is left unsorted.
	/// </summary>
	void InitBagHasEquipItemSlotsData()
	{ 
		_ItemList.Clear();
		foreach (RoleData _hero in DataCenter.Ins.m_PlayerData.choosedRole)
        {
	        foreach(int _id in _mBagItemList)
            {
				if(!mBagItems.ContainsKey (_id))
	            {
	                continue;
	            }
				ItemData data = mBagItems[_id];
	            if ( data._PackType == (int)PackageType.Normal 
	                && data.heroID == _hero.heroID )
	            {
					if(!SystemMG.Ins.GetBlacksmithIsInlay())
					{
						_ItemList.Add(data._itemId);
					}
					else
					{
						if(data._hole[0]>=0 || data._hole[1] >= 0 ||data._hole[2] >= 0)
						{
							_ItemList.Add(data._itemId);	
						}
					}
	            }
	        }
        }
	}
    
    void SetCurrentPageHighLight(int index)
    {
    }


    /// <summary>
    /// Effects on all slots are hidden before the slide, and OnFinish brings them back only for the
    /// new page.
    /// </summary>
    void resetTweenPositionAnimation()
    {
        for (int i = 0; i < _equipmentSlots.Length; ++i)
        {
			if  ((_equipmentSlots[i] != null) && _equipmentSlots[i].UiEffect != null)
            {
				_equipmentSlots[i].UiEffect.SetActive(false);
            }

        }

        if (!usedCameraClip)
        {
            // With the grid's own tween, the grid moves left by 440 per page: page 2 gives x =
            // -880.
            _tweenPosition.to = new Vector3(-currentPage * 440, LayerGrid.transform.localPosition.y, LayerGrid.transform.localPosition.z);
            _tweenPosition.from = LayerGrid.transform.localPosition;
            _tweenPosition.Reset();
            _tweenPosition.Play(true);
            _tweenPosition.onFinished = OnFinish;
        }
        else
        {
			if  (_tweenPosition == null)
			{
				return;
			}
            // The assigned tween starts from its last target and moves to +440 per page on x, with
            // y and z at 0.
            _tweenPosition.from = _tweenPosition.to;
            _tweenPosition.to = new Vector3(currentPage * 440, 0, 0);
            _tweenPosition.Reset();
            _tweenPosition.Play(true);
            _tweenPosition.onFinished = OnFinish;
        }
    }

	/// <summary>
	/// Runs when the page slide ends. It reads each slot's id from mBagItems, so slot ids must
	/// still be bag keys at this point.
	/// </summary>
	void OnFinish(UITweener tween)
	{
		SetCurrentPageHighLight(currentPage);
        for (int i = 0; i < _equipmentSlots.Length; ++i)
        {
            int ItemId = _equipmentSlots[i].ItemId;
            int quality = 0;
            if(ItemId != 0)
            {                    
                quality = mBagItems[ItemId]._quality;
            }
            
            if(i / bagCellNums == currentPage)
            {
                _equipmentSlots[i].AddUiEffect(quality);
            }
        }
	}

	/// <summary>
	/// An item is removed only when a selection handler exists and returns true for the slot; with
	/// no handler, nothing changes.
	/// </summary>
	void OnRemoveBagItem(ClickableSlotLogic solt)
    {
        if (onItemSelected != null && onItemSelected(solt))
        {
            DeleteBagItem(solt);
        }
    }

	/// <summary>
	/// The reply handler is registered before the request is sent, and it removes itself when the
	/// reply comes in. The request carries the slot's gem rule and item id.
	/// </summary>
	void OnGemBagItem(ClickableSlotLogic solt)
	{
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MAKEFULL_GEM,OnRevertMakefullGem);
		Cmd.MakeGem_Request requestForGem = new Cmd.MakeGem_Request();
		requestForGem.ruleidx = solt.GemConfigId;

		requestForGem.gemitemidx = solt.ItemId;
		NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_MAKEFULL_GEM, requestForGem);
	}

    void OnSellItem()
    {
        // The id is read before DeleteBagItem, which may reset the slot.
        int itemID = currentSellItemSolt.ItemId;
        DeleteBagItem(currentSellItemSolt, currentSellItemNum);
        // The price is read from player data before DeleteItemFromItemID removes the item there.
        // The gold broadcast is count × price, so 3 items at 50 give +150.
        int sellPrice = DataCenter.Ins.m_PlayerData.m_ItemDatas[itemID]._sellPrice;
		Singleton<NotificationMG>.Ins.Broadcast<int> (AllEvent.Player_Gold_Change,currentSellItemNum*sellPrice);
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(itemID, currentSellItemNum);
    }

	/// <summary>
	/// Deducts the count from GetCurrentUseItemNum from the pending slot, adds one of the reward
	/// item if its id is nonzero, and clears the pending slot so that a later success does not
	/// deduct again.
	/// </summary>
	void OnUseItem(int Awarditemidx)
	{
		if(currentUseItemSolt != null)
		{
			DeleteBagItem(currentUseItemSolt,Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrentUseItemNum());

		}
		if(Awarditemidx!=0)
		{
			 AddBagItem(Awarditemidx);
		}
		currentUseItemSolt = null;
	}	

	/// <summary>
	/// Like OnUseItem, but every listed item with a nonzero id is added with its own count, and
	/// IfAutoChangeLaber decides whether the tab and page follow each one.
	/// </summary>
	void OnUseItemBox(Cmd.ItemList_Response response, bool IfAutoChangeLaber = true)
	{
		if(currentUseItemSolt != null)
		{
			DeleteBagItem(currentUseItemSolt,Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrentUseItemNum());
		}

		foreach(Cmd.ItemData_Response data in response.list)
		{	
			if(data.itemidx != 0)
			{
            	AddBagItem(data.itemidx, (int)data.itemnum, IfAutoChangeLaber);				
			}
		}		
	    currentUseItemSolt = null;	
	}

	/// <summary>
	/// Level is checked first, against player data. A weapon's subtype must match one of the hero's
	/// two weapon types. For Hat through Shoes, subtype 0 fits any hero and any other value must
	/// equal EquipType. Fashion must equal FashionType, and all other types pass.
	/// </summary>
	private bool CheckCanEquipt(int _type, int _subtype, int itemID, int heroIndex)
	{	
		if(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemID]._needLv > DataCenter.Ins.m_PlayerData.choosedRole[heroIndex]._Level)
		{
			return false;
		}
		if (_type == (int)ItemType.Weapon)
		{
			if ((_subtype == DataCenter.Ins.m_PlayerData.choosedRole[heroIndex]._ActorData.WeaponEquip1)
				||(_subtype == DataCenter.Ins.m_PlayerData.choosedRole[heroIndex]._ActorData.WeaponEquip2))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else if((_type >= (int)ItemType.Hat)
			&&(_type <= (int)ItemType.Shoes))
		{
			if(_subtype != 0)
			{
				if(_subtype != DataCenter.Ins.m_PlayerData.choosedRole[heroIndex]._ActorData.EquipType)
				{
					return false;
				}
			}
				
		}
		else if(_type == (int)ItemType.Fashion)
		{			
			if(_subtype != DataCenter.Ins.m_PlayerData.choosedRole[heroIndex]._ActorData.FashionType)
			{
				return false;
			}		
		}
		return true;
	}

	/// <summary>
	/// SetType is a comma-separated list of type numbers. For example, "2,5" matches equipment
	/// whose config Type is 5. Each entry must parse as an int, because int.Parse throws
	/// FormatException otherwise.
	/// </summary>
	private bool CheckGemTypeIfMatch(int gemId,int equipItemId)
	{
		int gemConfigId = DataCenter.Ins.m_PlayerData.m_ItemDatas[gemId]._ConfigId;
		string gemTypeString = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(gemConfigId).SetType;
		string[] gemTypeArray = gemTypeString.Split(',');
		gemConfigId = DataCenter.Ins.m_PlayerData.m_ItemDatas[equipItemId]._ConfigId;
		int equipType =Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(gemConfigId).Type;

		for(int i = 0;i<gemTypeArray.Length;i++)
		{
			if(int.Parse(gemTypeArray[i]) == equipType)
			{
				return true;
			}
		}
		return false;
	}

	#endregion
	#region Public bag methods
	/// <summary>
	/// Returns the bag entry, or null when the id is not in the bag.
	/// </summary>
	public ItemData GetItemInforByItemId(int itemID)
	{
		if (mBagItems.ContainsKey(itemID))
		{
			return mBagItems[itemID];
		}		
		return null;
	}
	public void changeBagSelfItem()
	{
		
	}
	/// <summary>
	/// Puts an item back into the bag at the given slot's grid position. When the item is already
	/// present on the visible tab, the count rises only on the slot with the same id and GridID.
	/// When it is on another tab, the panel switches to that tab and the count is left unchanged.
	/// </summary>
	public bool changeBagItem(int itemId, ClickableSlotLogic solt)
    {
        int packtypeIndex = GetItemTypeIndexFromType(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]._PackType, 
													 DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId].heroID);        
        if (mBagItems.ContainsKey(itemId))
        {
            if(packtypeIndex == _Laber_Select_Index)
            {
                for (int i = 0; i < _equipmentSlots.Length; i++)
                {
                    if (_equipmentSlots[i].ItemId == itemId && 
						_equipmentSlots[i].GridID == solt.GridID)
                    {
                        mBagItems[itemId].itemnum++;
                        _equipmentSlots[i].SetLaber(itemId, mBagItems[itemId].itemnum);
						_equipmentSlots[i].IntoBagShine();
                        return true;
                    }   
                }
            }
            else
            {
                SetCheckBoxBtnActive(packtypeIndex);
                UpdateBagItemsSlotsData(packtypeIndex);
                NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex);
				return true;
            }
        }

		// The item leaves its hero in player data. The bag gets a count of 1, the source slot is
		// cleared, and the item is drawn into the bag slot whose GridID equals that of solt.
		DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId].heroID = 0;
		ItemData itemCopy = new ItemData(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]);
		itemCopy._itemId = itemId;
		itemCopy.itemnum = 1;
		DeleteBagItem(solt);
		mBagItems.Add(itemId,itemCopy);
        _mBagItemList.Add(itemId);

        if(packtypeIndex == _Laber_Select_Index)
        {
			for(int i = 0; i < _equipmentSlots.Length; i++)
			{
				if (_equipmentSlots[i].GridID == solt.GridID)
				{
					_equipmentSlots[i].SetItemData(itemId, mBagItems[itemId].itemnum);
					_equipmentSlots[i].IntoBagShine();
					return true;
				}
			}
        }
        else
        {
            SetCheckBoxBtnActive(packtypeIndex);
            UpdateBagItemsSlotsData(packtypeIndex);
            NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex); 
			return true;
        }	

		return false;
    }
	
    /// <summary>
    /// The result is compared with _Laber_Select_Index and passed to UpdateBagItemsSlotsData, so it
    /// is used as the same 0–4 tab number. Normal-pack items split by whether a hero holds them,
    /// and unknown pack types give -1.
    /// </summary>
    int GetItemTypeIndexFromType(int _packtype, int heroId = 0)
    {
        if(_packtype ==(int) PackageType.Normal)
        {
			if(heroId == 0)
			{
				return (int)BagTypeIndex.Bag9Plane;
			}
			return (int)BagTypeIndex.Bag9PlaneRole;
        }  
        else if(_packtype == (int)PackageType.Jewel)
        {
            return (int)BagTypeIndex.Gem;
        }
        else if(_packtype == (int)PackageType.Consume)
        {
            return (int)BagTypeIndex.Consumables;
        }
        else if(_packtype == (int)PackageType.Drop)
        {
            return (int)BagTypeIndex.Drawing;
        }
        return -1;
    }
   
	/// <summary>
	/// 背包添加物品
	/// </summary>
	/// <returns>成功返回true，失败返回false.</returns>
	/// <param name="itemId">Item identifier.</param>
	public bool AddBagItem(int itemId, bool IfAutoChangeLaber = true)
    {
		int packtypeIndex = GetItemTypeIndexFromType(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]._PackType, 
													 DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId].heroID);
        if (mBagItems.ContainsKey(itemId))
        {
            if(packtypeIndex == _Laber_Select_Index)
            {
                for (int i = 0; i < _equipmentSlots.Length; i++)
                {
                    if (_equipmentSlots[i].ItemId == itemId)
                    {
                        mBagItems[itemId].itemnum++;
                        _equipmentSlots[i].SetLaber(itemId, mBagItems[itemId].itemnum);
						if (IfAutoChangeLaber)
						{
		                    // The page follows the slot: slot 26 gives page 26/12 = 2.
		                    currentPage = i/bagCellNums;
		                    resetTweenPositionAnimation();
						}
						_equipmentSlots[i].IntoBagShine();
                        return true;
                    }   
                }
            }
            else
            {
                // When IfAutoChangeLaber is false, only the count changes and the hidden tab shows
                // it at its next rebuild.
                mBagItems[itemId].itemnum++;			
				if (IfAutoChangeLaber)
				{
	                SetCheckBoxBtnActive(packtypeIndex);
	                UpdateBagItemsSlotsData(packtypeIndex);
	                NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex); 
		            for (int i = 0; i < _equipmentSlots.Length; i++)
		            {
		                if (_equipmentSlots[i].ItemId == itemId)
		                {
		                    currentPage = i/bagCellNums;
		                    resetTweenPositionAnimation(); 
							_equipmentSlots[i].IntoBagShine();
		                }   
		            }
				}
				return true;
            }
        }

		ItemData itemCopy = new ItemData(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]);
		itemCopy._itemId = itemId;
		itemCopy.itemnum = 1;
        mBagItems.Add(itemId,itemCopy);
        _mBagItemList.Add(itemId);

        if(packtypeIndex == _Laber_Select_Index)
        {	
            for(int i = 0; i < _equipmentSlots.Length; i++)
            {
                if(!_equipmentSlots[i].HasItem())
                {	
					// Only this overload marks canEquip for a new item in RoleSystem, matching
					// what InitBagItemCanEquip does on a full rebuild.
					if(SystemMG.Ins.GetUiSystemState() == UiSystemState.RoleSystem)
					{
						if(!CheckCanEquipt(mBagItems[itemId]._type,
							mBagItems[itemId]._Subtype, 
							itemId, 
							DataCenter.Ins.mGameRoleSystemUiData.CurrentSelectHero)
							)
						{
							_equipmentSlots[i].canEquip = false;
						}
						else
						{
							_equipmentSlots[i].canEquip = true;
						}
					}
                    _equipmentSlots[i].SetItemData(itemId, mBagItems[itemId].itemnum);
					if (IfAutoChangeLaber)
					{
	                    currentPage = i/bagCellNums;
	                    resetTweenPositionAnimation();                    
					}
					_equipmentSlots[i].IntoBagShine();
                    return true;
                }
            }
        }
        else
        {
			if (IfAutoChangeLaber)
			{
	            SetCheckBoxBtnActive(packtypeIndex);
	            UpdateBagItemsSlotsData(packtypeIndex);
	            NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex); 
	            for (int i = 0; i < _equipmentSlots.Length; i++)
	            {
	                if (_equipmentSlots[i].ItemId == itemId)
	                {
	                    currentPage = i/bagCellNums;
	                    resetTweenPositionAnimation(); 
						_equipmentSlots[i].IntoBagShine();
	                } 
	            }
			}
			return true;
        }	

		return false;
    }

	/// <summary>
	/// Same flow as the single-item overload but adds num. An unknown pack type returns false
	/// before anything changes, and new items placed on the visible tab do not get canEquip set.
	/// </summary>
	public bool AddBagItem(int itemId, int num, bool IfAutoChangeLaber = true)
    {
		int packtypeIndex = GetItemTypeIndexFromType(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]._PackType, 
													 DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId].heroID);
		if(packtypeIndex < 0)
		{
			return false;
		}
        if (mBagItems.ContainsKey(itemId))
        {
            if(packtypeIndex == _Laber_Select_Index)
            {
                for (int i = 0; i < _equipmentSlots.Length; i++)
                {
                    if (_equipmentSlots[i].ItemId == itemId)
                    {
                        mBagItems[itemId].itemnum += num;
                        _equipmentSlots[i].SetLaber(itemId, mBagItems[itemId].itemnum);
						if (IfAutoChangeLaber)
						{
		                    currentPage = i/bagCellNums;
		                    resetTweenPositionAnimation();
						}
						_equipmentSlots[i].IntoBagShine();
                        return true;
                    }   
                }
            }
            else
            {
                mBagItems[itemId].itemnum += num;
				if (IfAutoChangeLaber)
				{
	                SetCheckBoxBtnActive(packtypeIndex);
	                UpdateBagItemsSlotsData(packtypeIndex);
	                NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex);
	                for (int i = 0; i < _equipmentSlots.Length; i++)
	                {
	                    if (_equipmentSlots[i].ItemId == itemId)
	                    {
	                        currentPage = i/bagCellNums;
	                        resetTweenPositionAnimation(); 
							_equipmentSlots[i].IntoBagShine();
	                    }   
	                }
				}
				return true;
            }
        }

		ItemData itemCopy = new ItemData(DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId]);
		itemCopy._itemId = itemId;
		itemCopy.itemnum = num;
        mBagItems.Add(itemId,itemCopy);
        _mBagItemList.Add(itemId);

        if(packtypeIndex == _Laber_Select_Index)
        {
            for(int i = 0; i < _equipmentSlots.Length; i++)
            {
                if(!_equipmentSlots[i].HasItem())
                {
                    _equipmentSlots[i].SetItemData(itemId, mBagItems[itemId].itemnum);
					if (IfAutoChangeLaber)
					{
	                    currentPage = i/bagCellNums;
	                    resetTweenPositionAnimation();
					}
					_equipmentSlots[i].IntoBagShine();
                    return true;
                }
            }
        }
        else
        {
			if (IfAutoChangeLaber)
			{
	            SetCheckBoxBtnActive(packtypeIndex);
	            UpdateBagItemsSlotsData(packtypeIndex);
	            NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, packtypeIndex); 
	            for (int i = 0; i < _equipmentSlots.Length; i++)
	            {
	                if (_equipmentSlots[i].ItemId == itemId)
	                {
	                    currentPage = i/bagCellNums;
	                    resetTweenPositionAnimation(); 
						_equipmentSlots[i].IntoBagShine();
	                } 
	            }
			}
			return true;
        }	

		return false;
    }

	/// <summary>
	/// Stackable entries (_overlay 1) with more than one item lose one, so 3 becomes 2. Otherwise
	/// the entry leaves both collections and the slot is cleared.
	/// </summary>
	public void DeleteBagItem(ClickableSlotLogic slot)
	{
		if(mBagItems.ContainsKey(slot.ItemId))
		{
			if(mBagItems[slot.ItemId]._overlay == 1 && mBagItems[slot.ItemId].itemnum > 1)
			{
				mBagItems[slot.ItemId].itemnum--;
                slot.SetLaber(slot.ItemId, mBagItems[slot.ItemId].itemnum);
			}
			else
			{
				mBagItems.Remove(slot.ItemId);
              	_mBagItemList.Remove(slot.ItemId);
                slot.ResetItemData(false); 
			}
		}	
	}


	/// <summary>
	/// For a stack over 1, num equal to the count removes the entry, and a smaller num is
	/// subtracted: 5 minus 2 leaves 3. A non-stackable entry, or a count of 1, is removed whatever
	/// num is.
	/// </summary>
	public void DeleteBagItem(ClickableSlotLogic slot,int num)
	{
		if(mBagItems.ContainsKey(slot.ItemId))
		{
			if(mBagItems[slot.ItemId]._overlay == 1 && mBagItems[slot.ItemId].itemnum > 1)
			{
				if(num == mBagItems[slot.ItemId].itemnum)
				{
					mBagItems.Remove(slot.ItemId);
                    _mBagItemList.Remove(slot.ItemId);
                    slot.ResetItemData(false); 					
				}
				else
				{
					mBagItems[slot.ItemId].itemnum -= num;
                	slot.SetLaber(slot.ItemId, mBagItems[slot.ItemId].itemnum);
				}
			}
			else
			{
				mBagItems.Remove(slot.ItemId);
                _mBagItemList.Remove(slot.ItemId);
                slot.ResetItemData(false); 
			}
		}	
	}

	/// <summary>
	/// Deducts num from every bag entry with this config id. Stacks larger than num shrink, and
	/// smaller or equal stacks are queued for removal. Each matching entry also calls
	/// DeleteItemFromItemID, and the page follows the last slot touched.
	/// </summary>
	public void DeleteBagItem(int configID,int num)
	{
		int tempItemid =0;
		List<int> tempRemoveList = new List<int>();
		tempRemoveList.Clear();
		foreach(KeyValuePair<int,ItemData> kvp in mBagItems)
		{
			if(kvp.Value._ConfigId == configID)
			{
				tempItemid = kvp.Value._itemId;
				if(kvp.Value._overlay == 1)
				{	
					if(kvp.Value.itemnum > num)
					{
						kvp.Value.itemnum -= num;
						for(int j =0;j < _equipmentSlots.Length;j++)
						{
							if(_equipmentSlots[j].ItemId == kvp.Value._itemId)
							{
								_equipmentSlots[j].SetLaber(kvp.Value._itemId, mBagItems[kvp.Value._itemId].itemnum);
			                    currentPage = j/bagCellNums;
			                    resetTweenPositionAnimation(); 
							}
						}
					}
					else
					{
						for(int j =0;j < _equipmentSlots.Length;j++)
						{
							if(_equipmentSlots[j].ItemId == kvp.Value._itemId)
							{
								_equipmentSlots[j].ResetItemData(false); 
			                    currentPage = j/bagCellNums;
			                    resetTweenPositionAnimation(); 
							}
						}
						tempRemoveList.Add(kvp.Value._itemId);
					}
				}
				Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(tempItemid,num);
			}

		}
		// Entries are removed after the loop because changing a Dictionary while enumerating it
		// throws InvalidOperationException.
		foreach(int _itemId in tempRemoveList)
		{
			mBagItems.Remove(_itemId);
			_mBagItemList.Remove(_itemId);
		}
	}
	
	/// <summary>
	/// Tab changes from outside are accepted only for 0–4. The page is reset and its tween started
	/// before the tab is rebuilt.
	/// </summary>
	public void ChangeBagLaber(int index)
    {
		if(index < 0 || index > 4)
		{
			return;
		}
		currentPage = 0;
		resetTweenPositionAnimation();
        SetCheckBoxBtnActive(index);
        InitBagItemsSlotsData(index);
		_Laber_Select_Index = index;
        NotificationMG.Ins.Broadcast(AllEvent.Laber_Select_Index, index); 
    }

	public void SetGoldAndTokenUi(bool active)
	{
		PlayerWealthArea.SetActive(active);
	}

	/// <summary>
	/// This only sets the mode. It takes effect at the next rebuild, so call it before Init or
	/// ChangeBagLaber.
	/// </summary>
	public void CheckGemIfCanInlay(bool IfCheckGem,int equipItemID = 0)
	{
		CheckGemType = IfCheckGem;
		_equipItemId = equipItemID;
	}

	#endregion

	void OnRevertMakefullGem(object _obj)
	{
		// The handler unregisters first, so it runs once per request, even on failure.
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MAKEFULL_GEM,OnRevertMakefullGem);
		// A nonzero return code or a missing payload ends here with no change to the bag.
		ushort returnCode = (ushort)EventData.First(_obj);
		if (returnCode != 0)
		{
			return;
		}
		
		byte[] netData = (byte[])EventData.Second(_obj);
		if (netData == null)
		{
			return;
		}
		Cmd.ItemData_Response response = SerializerFunc.Deserialize<Cmd.ItemData_Response>(netData);
		foreach(KeyValuePair<int, GemConfig> kvp in ConfigMG.Ins.m_GemTable.GetConfig())
		{
			// The config whose CombineOutID is the result item gives the costs. Gold falls by
			// count × CombineGold, and count × 3 of GemID1 are removed, so 2 results take 6 source
			// gems.
			if(kvp.Value.CombineOutID == response.itemidx)
			{
				Singleton<NotificationMG>.Ins.Broadcast ( AllEvent.Player_Gold_Change, -response.itemnum*kvp.Value.CombineGold);
				DeleteBagItem(kvp.Value.GemID1,response.itemnum*3);
				break;
			}
		}
		// AddBagItem and the message below both index m_ItemDatas with this id, so this broadcast
		// comes before them.
		NotificationMG.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, response);
		AddBagItem(response.itemidx, response.itemnum);

		
		// The alert text is a localized format filled with the result count and the item name.
		string logContent = string.Format(Localization.instance.Get("message_error_00010"),
			response.itemnum.ToString(),
			DataCenter.Ins.m_PlayerData.m_ItemDatas[response.itemidx]._name);
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert (ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, 
			                                          MsgAlertType.kNone, new CombatEventData(210100010, logContent, false, false));
		EventMG.GameEvent.PostEvent (GameEventType.SyntheticJewelTimes);
	}
}
