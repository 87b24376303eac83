/*
 * Runs one inventory slot in an NGUI panel. The slot shows an item's icon, quality frame, quality
 * effect, gem-hole marker and strengthen-level label, and it turns press, drop and click events
 * into callbacks. SetItemData fills the slot from player item data and SetItemDataByConfigId fills
 * it from the item config table. Both store the icon name and atlas through SetItemTextureInfor,
 * which redraws the icon through setItemTexture, and then pick the frame sprite and effect from
 * the item's quality. The icon is a separate ItemTexture object created next to the slot. Pressing
 * the slot clones that icon, UIDragObject moves the clone, and releasing destroys it.
 */
using System;
using UnityEngine;

public class ClickableSlotLogic : MonoBehaviour
{
	/// <summary>
	/// Frame sprite taken from the Sprite child. Start records its initial name in OriginSpriteName
	/// so that ResetItemData can restore it.
	/// </summary>
	public UISprite _Ssprite;
	public string OriginSpriteName;
	public UnityEngine.GameObject UiEffect;
	public UISprite cover;

	/// <summary>
	/// Icon name and atlas for the current item. While the name is empty, setItemTexture disables
	/// the icon's UITexture and returns early.
	/// </summary>
	private string _itemTextureName = string.Empty;
	private string _itemTextureSheetName = string.Empty;
	/// <summary>
	/// onItemClicked is raised by OnClick with this slot. onItemDropped is raised by OnDrop with
	/// the source slot and this slot's GridID.
	/// </summary>
	public delegate void OnItemClicked(ClickableSlotLogic slot);
	public OnItemClicked onItemClicked;
	public delegate void OnItemDropped(ClickableSlotLogic slot, int slotIndex);
	public OnItemDropped onItemDropped;

	public int ItemId;
	public int ItemConfigId;
	public int GemConfigId;
	public int GridID;

	public int ItemNum;

	public SlotType GridType;

	/// <summary>
	/// _itemTextureGO holds the icon shown in the grid. _temptextureGO is the clone that is dragged
	/// while the slot is pressed and destroyed on release.
	/// </summary>
	private GameObject _itemTextureGO;
	private GameObject _temptextureGO;
	private UITexture _itemTexture;


	private UIDragObject _uiDragObject;
	private TweenPosition _tweenPosition;


	protected EquipStrengthenLvNodeLogic _EquipStrengthenLvNodeLogic;

	public virtual void Start()
	{
		// The Sprite child is optional. Without it, _Ssprite and OriginSpriteName keep whatever
		// values were assigned in the inspector.
		if(gameObject.transform.FindChild("Sprite") != null)
		{
			_Ssprite = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
			OriginSpriteName = _Ssprite.spriteName;
		}
		if (gameObject.transform.FindChild("Cover") != null)
		{
			gameObject.transform.FindChild("Cover").gameObject.SetActive(false);
		}

		// setItemTexture runs even before any data is set, so the strengthen-level node and the
		// ItemTexture object exist from the start.
		canEquip = true;
		setItemTexture();
	}

	public virtual void OnDrop(GameObject drag)
	{
		// Only objects tagged Slot count as drops. A source slot whose ItemId is 0 carries
		// nothing, so nothing is reported.
		if (drag.tag != "Slot")
		{
			return;
		}

		// The drop callback is reached only when onItemClicked is also assigned.
		if (onItemClicked != null)
		{
			ClickableSlotLogic clickableSlotLogic = drag.GetComponent<ClickableSlotLogic>();
			if (clickableSlotLogic.ItemId == 0)
			{
				return;
			}
            if (onItemDropped != null)
            {
                onItemDropped(clickableSlotLogic, GridID);
            }
		}
	}

	public virtual void OnPress(bool pressed)
	{
		// A slot that is empty or not draggable never spawns a clone. Even so, a release cleans up
		// any leftover clone and shows the icon again if an item is present.
		if (!HasItem()||!IsEnableDrag)
		{
			if (!pressed && _temptextureGO != null)
			{
				if (HasItem())
					_itemTexture.gameObject.SetActive(true);
				UnityEngine.Object.Destroy(_temptextureGO);
			}
			return;
		}

		if (pressed)
		{
			// The press clones the icon object. The UIDragObject added by setItemTexture then
			// moves the clone instead of the slot.
			_temptextureGO = (GameObject)UnityEngine.Object.Instantiate(_itemTextureGO);
			_uiDragObject.target = _temptextureGO.transform;

			// The clone goes under GridLayer of the Testpanle object and starts at the slot's
			// world position minus 5 on z. It is then set to local z -10 and scale 1 and resized
			// to its texture.
			_temptextureGO.transform.parent = GameObject.Find("Testpanle").transform.FindChild("GridLayer");
			_temptextureGO.layer = 8;
			_temptextureGO.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 5.0f);

			_temptextureGO.transform.localPosition = new Vector3(_temptextureGO.transform.localPosition.x, _temptextureGO.transform.localPosition.y, -10);
			_temptextureGO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			_temptextureGO.GetComponent<UITexture>().MakePixelPerfect();

			// With a stack of 2 or more, the original icon stays visible during the drag. A single
			// item hides it.
			if(ItemNum < 2)
            {
                _itemTexture.gameObject.SetActive(false);
			}
		}
		else
		{
			// The release restores the icon and destroys the clone at once.
			_itemTexture.gameObject.SetActive(true);
            UnityEngine.Object.Destroy(_temptextureGO);
		}
	}

    public bool IsEnableDrag = true;

	public bool IfShowParticalEffect = true;

	public virtual void ResetItemData(bool showDisableTexture = false)
	{
        // isDisable records whether the empty frame uses the fixed disabled sprite instead of
        // OriginSpriteName.
        isDisable = showDisableTexture;
        if( _itemTexture != null )
		    _itemTexture.gameObject.SetActive( false );
		if (UiEffect != null)
			UiEffect.SetActive(false);
        if (GemLayer != null)
            GemLayer.SetActive(false);

		// ItemId 0 together with IsEmpty true is the empty state checked by HasItem and OnDrop.
		// GridID and GemConfigId are left unchanged.
		ItemId = 0;
		ItemConfigId = 0;
		ItemNum = 0;
		IsEmpty = true;
		canEquip = true;
		if (_Ssprite != null)
		{
            if (!showDisableTexture)
            {
                _Ssprite.spriteName = OriginSpriteName;
            }
            else
            {
                _Ssprite.spriteName = "layer_31_1";
            }
            _Ssprite.MakePixelPerfect();

		}
		if(cover != null)
		{
			cover.transform.gameObject.SetActive(false);
		}

		if (transform.FindChild("NameLable") != null)
		{
			transform.FindChild("NameLable").GetComponent<UILabel>().text = string.Empty;
		}

		// Passing null clears the strengthen-level label.
		if (_EquipStrengthenLvNodeLogic != null)
		{
			_EquipStrengthenLvNodeLogic.RefreshLabel(null);
		}
	}

    

	public virtual void SetItemData(int itemId)
	{
		// Reads m_ItemDatas[itemId] without checking it, so the id must exist in player data.
		// ItemConfigId is not updated here.
		IsEmpty = false;
		ItemId = itemId;
		ItemNum = DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId].itemnum;

		if (transform.FindChild("NameLable") != null)
		{
			transform.FindChild("NameLable").GetComponent<UILabel>().text = Localization.instance.Get(DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._name);
		}

		SetItemTextureInfor(DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._iconName, DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._iconAtlas);
		SetSpriteFromQuality(itemId);
        createGemLayer();

		if(null != cover)
		{
			// The cover shows when canEquip is false. Start and ResetItemData both set canEquip
			// back to true.
			cover.transform.gameObject.SetActive(!canEquip);
		}
	}

	
	public virtual void SetItemDataByConfigId(int configId)
	{
        // Fills the slot from the config table only. ItemId and ItemNum keep their values, and
        // createGemLayer is not called.
        isDisable = false;
		IsEmpty = false;
		ItemConfigId = configId;


		if (transform.FindChild("NameLable") != null)
		{
			transform.FindChild("NameLable").GetComponent<UILabel>().text = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).NameKey);
			
		}

		SetItemTextureInfor(ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).IconName, ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).IconAtlas);
		SetSpriteFromQualityByConfig(configId);
	}

	public virtual void SetItemData(int itemId, int num)
	{
		IsEmpty = false;
		ItemId = itemId;
		ItemNum = num;

		// When the id is missing from player data, the slot is marked non-empty with the new
		// ItemId and count but keeps its previous icon and frame.
		if (!DataCenter.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId))
		{
			return;
		}

		ItemConfigId = DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._ConfigId;

		SetItemTextureInfor(DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._iconName, DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._iconAtlas);
		SetSpriteFromQuality(itemId);
        createGemLayer();
	}
    /// <summary>
    /// Chooses the _1 frame variant, the second pair of effects and the smaller gem-layer
    /// placement.
    /// </summary>
    public bool IsSmallIcon;

	

	/// <summary>
	/// The frame name is slot_ plus the quality, so quality 3 gives slot_3, or slot_3_1 for small
	/// icons. The lookup uses the ItemId field, not the parameter, so ItemId must be set first.
	/// </summary>
	public virtual void SetSpriteFromQuality(int itemId)
	{
		if(_Ssprite == null)
		{
			_Ssprite = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
		}
		if (_Ssprite != null)
		{
            if (!IsSmallIcon)
            {
                _Ssprite.spriteName = "slot_" + DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._quality;
            }
            else
            {
                _Ssprite.spriteName = "slot_" + DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._quality+"_1";
            }
			_Ssprite.MakePixelPerfect();

			if (IfShowParticalEffect)
			AddUiEffect (DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._quality);
			
		}

	}

	/// <summary>
	/// Only qualities 3 and 4 get an effect; any other quality destroys an existing one. The effect
	/// is instantiated once and only reactivated on later calls.
	/// </summary>
	public virtual void AddUiEffect(int quality)
	{
		if (quality == 3 || quality == 4)
		{
			if (!IsSmallIcon)
			{
				if (null == UiEffect) 
				{
					if(quality == 4)
                        UiEffect = UnityUtility.AddUiEffect("EffectEquip02", gameObject);
					else
						UiEffect = UnityUtility.AddUiEffect("EffectEquip01", gameObject);
				}
				else
				{
					UiEffect.SetActive (true);
				}
				if (UiEffect) 
				{
					UiEffect.transform.localPosition = new Vector3(-67f,21f ,-5 );
				}
			}
			else
			{
				if(null == UiEffect)
				{
					if(quality == 4)
						UiEffect = UnityUtility.AddUiEffect("EffectEquip04", gameObject);
					else
						UiEffect = UnityUtility.AddUiEffect("EffectEquip03", gameObject);
				}
				else
				{
					UiEffect.SetActive(true);
				}
				if (UiEffect) 
				{
					UiEffect.transform.localPosition = new Vector3(63f,17f ,-5 );
				}
			}
		}
		else 
		{
			if( null != UiEffect )
				GameObject.Destroy( UiEffect );
		}
	}


	/// <summary>
	/// Same steps as SetSpriteFromQuality, but the quality comes from the config entry for
	/// configId.
	/// </summary>
	public virtual void SetSpriteFromQualityByConfig(int configId)
	{
		if(_Ssprite == null)
		{
			_Ssprite = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
		}

		if (_Ssprite != null)
		{
			if (!IsSmallIcon)
			{
                _Ssprite.spriteName = "slot_" + ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).Quality;
			}
			else
			{
                _Ssprite.spriteName = "slot_" + ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).Quality+"_1";
			}
			_Ssprite.MakePixelPerfect();
			if (IfShowParticalEffect)
				AddUiEffect (ConfigMG.Ins.m_ItemTable.GetConfigByKey(configId).Quality);
		}
	}

    public virtual void SetGridId(int gridId)
    {
        GridID = gridId;
    }

    /// <summary>
    /// 注意 HasItem 包含了 ItemId==0的情况.
    /// </summary>
    /// <returns></returns>
	public virtual bool HasItem()
	{
		// Emptiness is tracked only through IsEmpty. The SetItemData methods and
		// SetItemDataByConfigId clear it, and ResetItemData sets it.
		return !IsEmpty;
	}

    /// <summary>
    /// 对外提供
    /// </summary>
	public virtual void OnClick()
    {
        if (onItemClicked != null)
        {
            onItemClicked(this);
        }
    }

	#region 桥牌相关
	/// <summary>
	/// These are empty virtual hooks that subclasses override.
	/// </summary>
	public virtual void AddLaber(int itemId)
	{

	}
	public virtual void ReduceLaber(int itemId)
	{

	}
	public virtual void SetLaber(int itemId, int num)
	{

	}

	#endregion
    public bool canEquip;
    public bool IsEmpty = true;
	public virtual void OnDrag(Vector2 pos)
	{
	}

	public virtual void IntoBagShine()
	{

	}

	/// <summary>
	/// Reuses an existing UIDragObject or adds one, and sets its drag effect to None.
	/// </summary>
	private void addUIDragObjectScript()
	{
		_uiDragObject = gameObject.GetComponent<UIDragObject>();
		if (_uiDragObject == null)
			_uiDragObject = gameObject.AddComponent<UIDragObject>();

		_uiDragObject.dragEffect = UIDragObject.DragEffect.None;
	}

	/// <summary>
	/// Prepares a 0.2-second tween on the clone. It stays disabled until
	/// resetTweenPositionAnimation plays it.
	/// </summary>
	private void addTweenPositionScript()
	{
		_tweenPosition = _temptextureGO.AddComponent<TweenPosition>();
		_tweenPosition.duration = 0.2f;
		_tweenPosition.enabled = false;
	}

	private void resetTweenPositionAnimation()
	{
		// The target uses the slot's local x and y but its world z minus 5. When the tween
		// finishes, OnFinish performs the same cleanup as a release.
		_tweenPosition.to = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.transform.position.z - 5.0f);

		_tweenPosition.from = _temptextureGO.transform.localPosition;
		_tweenPosition.Reset();
		_tweenPosition.Play(true);
		_tweenPosition.onFinished = this.OnFinish;
	}

	private void OnFinish(UITweener tween)
	{
		_itemTexture.gameObject.SetActive(true);
        UnityEngine.Object.Destroy(_temptextureGO);
	}

	/// <summary>
	/// Called from Start and after every icon change. It creates the strengthen-level node and the
	/// icon object on first use.
	/// </summary>
	private void setItemTexture()
	{
		RefreshStrengthenLvLabel();

		if (_itemTexture == null)
		{
			createItemTextureGO();
		}

		if (_itemTextureName == string.Empty)
		{
			// With no icon name, only the UITexture component is disabled, and no drag component
			// is added.
			_itemTexture.enabled = false;
			return;
		}

		// If the lookup finds nothing, the previous image stays on the UITexture, and it is still
		// shown.
		TexTexture itemTexture = TextureAtlasMG.Ins.getTextureByName(_itemTextureName, _itemTextureSheetName);

		if (itemTexture != null)
		{
			itemTexture.setUITexture(_itemTexture);
		}

		// The icon shares the slot's parent, so copying the slot's local x and y lines them up
		// while the icon keeps its own z.
		_itemTexture.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, _itemTexture.transform.localPosition.z);
		_itemTexture.gameObject.SetActive(true);
		_itemTexture.enabled = true;

		addUIDragObjectScript();
	}

	private void GetItemTextureInfor(out string textureName, out string sheetName)
	{
		textureName = _itemTextureName;
		sheetName = _itemTextureSheetName;
	}

	/// <summary>
	/// Storing new names redraws the icon immediately.
	/// </summary>
	private void SetItemTextureInfor(string textureName, string sheetName)
	{
		_itemTextureName = textureName;
		_itemTextureSheetName = sheetName;

		setItemTexture();
	}
    public bool isNoQuality;
    public bool isDisable;
    public object ExtraData;

	/// <summary>
	/// The icon is parented to the slot's parent and offset 5 toward negative z. It uses layer 8,
	/// the same layer as the drag clone.
	/// </summary>
	private void createItemTextureGO()
	{
		_itemTextureGO = new GameObject("ItemTexture");
		_itemTexture = _itemTextureGO.AddComponent<UITexture>();

		_itemTextureGO.transform.parent = transform.parent;
		_itemTextureGO.layer = 8;
		_itemTextureGO.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - 5.0f);
		
		_itemTextureGO.transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
	}
    private GameObject GemLayer;
    private void createGemLayer()
	{
        // The prefab is loaded on every call but instantiated as a child only once. Later calls
        // reposition and reuse GemLayer.
        System.Object o = InputOutputMG.Ins.LoadResource("Prefab/UI/RolePanel/GemLayer");
	    GameObject gem = (GameObject)o;
		if (GemLayer == null)
		{
            GemLayer = NGUITools.AddChild(gameObject, gem);
		}
        if (!IsSmallIcon)
        {
            GemLayer.transform.localPosition = new Vector3(-30, 30, 0);

            GemLayer.transform.localScale = new Vector3(1f, 1f, 1f);

        }
        else
        {
            GemLayer.transform.localPosition = new Vector3(-21, 21, 0);

            GemLayer.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        }
		UITexture holetexture = GemLayer.transform.FindChild("HoleTexture").GetComponent<UITexture>();
		UITexture gemtexture = GemLayer.transform.FindChild("GemTexture").GetComponent<UITexture>();
		if (holetexture == null || gemtexture == null)
		{
			return;
		}
		else
		{
			TexTexture itemTexture = TextureAtlasMG.Ins.getTextureByName("edge", "IconAtlas");
			if (itemTexture != null)
			{
				itemTexture.setUITexture(holetexture);
			}

            TexTexture gemTexture = TextureAtlasMG.Ins.getTextureByName("item_gem", "IconAtlas");
			if (gemTexture != null)
			{
                gemTexture.setUITexture(gemtexture);
			}
		}

		// The layer stays hidden unless the hole data below shows a socket.
		GemLayer.SetActive(false);

		// Types 6 and above never show the layer, except type 9. For example, types 5 and 9 go on
		// to the hole check, while type 7 returns here.
		if (DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._type >= 6 && DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._type != 9)
		{
			return;
		}

		int[] holelist = DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._hole;
		// Scans sockets in order. A positive id shows the layer with the gem icon, and the first 0
		// shows the layer with the gem icon hidden and stops the scan. For example, holes {12, 0}
		// end with the layer shown and the gem hidden. Negative entries are skipped.
		foreach (int holeItemid in holelist)
		{
			if (holeItemid == 0)
			{
				GemLayer.SetActive(true);
				gemtexture.transform.gameObject.SetActive(false);
				return;
			}
			else if (holeItemid > 0)
			{
				GemLayer.SetActive(true);
				gemtexture.transform.gameObject.SetActive(true);
			}
		}
	}

	private void RefreshStrengthenLvLabel()
	{
		// create EquipStrengthenLvNode
		if (_EquipStrengthenLvNodeLogic == null)
		{
            // The level node is created on the first refresh. When ItemId is 0 or unknown, the
            // node keeps its last label.
            System.Object o = InputOutputMG.Ins.LoadResource("Prefab/UI/MarketPanel/EquipStrengthenLevelNode");
			GameObject gem = (GameObject)o;
			_EquipStrengthenLvNodeLogic = NGUITools.AddChild(gameObject, gem).GetComponent<EquipStrengthenLvNodeLogic>();
		}

		if (ItemId != 0 && DataCenter.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId))
		{
			// show
			_EquipStrengthenLvNodeLogic.RefreshLabel(DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]);
		}
	}

    /// <summary>
    /// Unlike createItemTextureGO, which setItemTexture uses, this variant parents the icon to the
    /// slot's grandparent.
    /// </summary>
    public virtual void createItemTexture()
    {
        _itemTextureGO = new GameObject("ItemTexture");
        _itemTexture = _itemTextureGO.AddComponent<UITexture>();
        _itemTextureGO.transform.parent = transform.parent.parent;
        _itemTextureGO.layer = 8;
        _itemTextureGO.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - 5.0f);

        _itemTextureGO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
