
/*
 * Shows one item in the abyss mine result grid with a quality frame and, for some items, a count,
 * and opens an item info popup when it is clicked. Start finds the Sprite and Label children and
 * adds a 100 by 100 box collider so that touches reach the slot. The grid id set by the panel
 * places the popup, and a click outside the popup turns the shine off again.
 */
using UnityEngine;

public class MineItemSolt : ClickableSlotLogic
{
	private GameObject _itemStaticGO;

	private UILabel _Laber;

	private BoxCollider mBoxCollider;
	
	// Use this for initialization
	override public void Start()
	{
		base.Start();

		_Ssprite = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
		_Laber = gameObject.transform.FindChild("Label").GetComponent<UILabel>();

		//添加碰撞器，不然UI无法收到鼠标触控
		this.mBoxCollider = this.transform.gameObject.AddComponent<UnityEngine.BoxCollider>();
		this.mBoxCollider.size = new UnityEngine.Vector3(100f, 100f, 1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void addTweenPositionScript()
	{

	}

	override  public void SetSpriteFromQuality(int itemId)
	{
		// Quality is read from item data for the slot's ItemId; quality 0 keeps the current frame,
		// and quality 3 selects slot_10_3.
		if (_Ssprite != null)
		{
			int quality = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._quality;
			if (quality == 0)
			{
				return;
			}
			_Ssprite.spriteName = "slot_10_" + quality;
			_Ssprite.MakePixelPerfect();
		}
	}

	public override void SetLaber(int itemId, int num)
	{
		if (_Laber != null)
		{
			// The count shows only when the item's _overlay value is 1.
			if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._overlay == 1)
			{
				_Laber.transform.gameObject.SetActive(true);
				_Laber.text = num.ToString();
			}
			else
			{
				_Laber.transform.gameObject.SetActive(false);
			}
		}
	}

	override public void ResetItemData(bool showDisableTexture = false)
	{
		base.ResetItemData(false);
		// The null check covers resets made before Start has found the label, as happens while the
		// panel sets up.
		if (_Laber != null)
		{
			_Laber.transform.gameObject.SetActive(false);
		}
	}

	override public void SetItemData(int itemId)
	{
		// The base call comes first because the sprite and label helpers read ItemId.
		base.SetItemData(itemId);
		SetSpriteFromQuality(itemId);
		var num = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId].itemnum;
		SetLaber(itemId, num);
	}

	override public void SetItemData(int itemId, int num)
	{
		base.SetItemData(itemId, num);
		SetSpriteFromQuality(itemId);
		SetLaber(itemId, num);
	}

	public override void IntoBagShine()
	{
		SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000003).SoundPath, false);
		SendMessage("OnIntoBagShine");
	}

	override public void OnPress(bool pressed)
	{

	}

	override public void OnClick()
	{
		if (!HasItem())
		{
			return;
		}

		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Bag_Item_Future_Equip, ItemId);

		SendMessage("OnSlotShine", true);
		_itemStaticGO = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo);
		_itemStaticGO.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;

		var component = _itemStaticGO.GetComponent<ItemStaticInfoScript>();
		var configId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._ConfigId;
		_itemStaticGO.GetComponent<ItemStaticInfoScript>().SetItemInfo(configId, 1, null, null);

		var item_size = NGUIMath.CalculateRelativeWidgetBounds(_itemStaticGO.transform).size;
		var position = transform.position;
		position.x = 0;
		position.y = item_size.y / 2 - 80;
		position.z = -80;

		// Slots sit five to a row; columns 0 to 3 step 100 from -23, so GridID 7 gives column 1
		// and x 77, while column 4 uses 30.
		int id = (this.GridID-1) % 5;

		if (id < 4)
		{
			position.x += -23 + 100 * (id);
		}
		else
		{
			position.x += 30;
		}

		component.SetPosition(position);
	}

	void CloseSlotShine()
	{
		SendMessage("OnSlotShine", false);
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Bag_Item_Future_Equip, 0);
	}

	void OnDestroy()
	{

	}

}
