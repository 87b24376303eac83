/*
 * Fills one reward-slot widget from an item config id: the icon texture from the config's IconName
 * and IconAtlas, a frame sprite chosen by quality, a localized name wrapped in an NGUI color tag,
 * and a count label shown only above one. SetItemData and SetItemByConfig are the two entry paths.
 * Both store the id and a position, toggle the box collider, then go through SetItemTextureInfor,
 * which stores the texture name pair before setItemTexture loads it. The stored id and position
 * later drive OnClick, which opens the item-info modal and sends OnSlotShine true, then false once
 * that modal closes on an outside click.
 */
using Cmd;
public class AwardItemSlot : UnityEngine.MonoBehaviour
{
	public UILabel _Laber;

	public UILabel NameLaber;

	public UILabel qteLabel;

	public UISprite _Ssprite;

	public UITexture _itemTexture;

	public UnityEngine.BoxCollider box;

	/// <summary>
	/// Item config id this slot shows; OnClick does nothing while it is zero.
	/// </summary>
	private int m_configId;

	/// <summary>
	/// Position passed to the info modal's SetPosition on click; it is Vector3.zero when callers
	/// use the default.
	/// </summary>
	private UnityEngine.Vector3 vposItem;

	private string _itemTextureName = string.Empty;

	private string _itemTextureSheetName = string.Empty;

	private void Awake()
	{
		// Falls back to the collider on this object when none is assigned, so the needBox toggles
		// in the setters have a target.
		if (!box)
		{
			this.box = base.GetComponent<UnityEngine.BoxCollider>();
		}
	}

	private void setItemTexture()
	{
		// An empty name hides the texture component and skips the lookup and layout below.
		if (this._itemTextureName == string.Empty)
		{
			this._itemTexture.enabled = false;
			return;
		}
		// A failed atlas lookup keeps the previous texture, but the widget is still enabled and
		// repositioned below.
		TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(this._itemTextureName, this._itemTextureSheetName, null);
		if (textureByName != null)
		{
			textureByName.setUITexture(this._itemTexture);
		}
		// Fixed z offsets: the icon goes to -2 and the count label to -7, with the label's x and y
		// kept.
		this._itemTexture.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -2f);
		if (this._Laber)
		{
			this._Laber.transform.localPosition = new UnityEngine.Vector3(this._Laber.transform.localPosition.x, this._Laber.transform.localPosition.y, -7f);
		}
		this._itemTexture.gameObject.SetActive(true);
		this._itemTexture.enabled = true;
		// Resizes the widget to its texture's pixel size, then flags it for redraw.
		this._itemTexture.MakePixelPerfect();
		this._itemTexture.MarkAsChanged();
	}

	private void GetItemTextureInfor(out string textureName, out string sheetName)
	{
		textureName = this._itemTextureName;
		sheetName = this._itemTextureSheetName;
	}

	private void SetItemTextureInfor(string textureName, string sheetName)
	{
		// The pair is stored before loading because setItemTexture reads these fields, not
		// parameters.
		this._itemTextureName = textureName;
		this._itemTextureSheetName = sheetName;
		this.setItemTexture();
	}

	/// <summary>
	/// Sprite name follows slot_&lt;quality&gt;_1, so quality 3 gives slot_3_1; quality 0 returns
	/// and keeps the current sprite. SetItemData reaches this only after confirming the config
	/// exists.
	/// </summary>
	private void SetSpriteFromQuality(int itemId)
	{
		if (this._Ssprite != null)
		{
			ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
			int quality = configByKey.Quality;
			if (quality == 0)
			{
				return;
			}
			this._Ssprite.spriteName = "slot_" + quality.ToString() + "_1";
			this._Ssprite.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Clears the name and count text only; the icon and frame are left for the caller to
	/// overwrite.
	/// </summary>
	private void ResetItemData(bool showDisableTexture = false)
	{
		if (this.NameLaber != null)
		{
			this.NameLaber.text = string.Empty;
		}
		if (this._Laber != null)
		{
			this._Laber.text = string.Empty;
		}
	}

	/// <summary>
	/// Unlike SetItemTextureInfor, this loads the texture without enabling, repositioning or
	/// resizing the widget, and does not hide it on an empty name.
	/// </summary>
	public void setItemTextureDirectly(string name, string sheet)
	{
		this._itemTextureName = name;
		this._itemTextureSheetName = sheet;
		TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(this._itemTextureName, this._itemTextureSheetName, null);
		if (textureByName != null)
		{
			textureByName.setUITexture(this._itemTexture);
		}
	}

	/// <summary>
	/// Colors the name by ItemData's quality. Qualities 0 and 1 share one tag, any value outside
	/// 0–5 leaves the previous text, and quality 2 gives [0d96ff]name[-]. Ends by updating the
	/// count label.
	/// </summary>
	private void setNameLaber(int itemId, int num)
	{
		ItemData itemData = new ItemData(itemId);
		if (itemData == null)
		{
			return;
		}
		int quality = itemData._quality;
		switch (quality)
		{
		case 0:
		case 1:
			this.NameLaber.text = "[ffffff]" + Localization.instance.Get(itemData._name) + "[-]";
			break;
		case 2:
			this.NameLaber.text = "[0d96ff]" + Localization.instance.Get(itemData._name) + "[-]";
			break;
		case 3:
			this.NameLaber.text = "[e100ff]" + Localization.instance.Get(itemData._name) + "[-]";
			break;
		case 4:
			this.NameLaber.text = "[fe5409]" + Localization.instance.Get(itemData._name) + "[-]";
			break;
		case 5:
			this.NameLaber.text = "[ff0000]" + Localization.instance.Get(itemData._name) + "[-]";
			break;
		}
		this.SetItemNum(num);
	}

	/// <summary>
	/// Returns before touching any state when the id has no config. The order is: reset text, load
	/// the icon, set the name and count, then set the frame.
	/// </summary>
	public void SetItemData(int itemId, int num, bool needBox = false, UnityEngine.Vector3 pos = default(UnityEngine.Vector3))
	{
		if (Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId) == null)
		{
			return;
		}
		this.m_configId = itemId;
		if (this.box)
		{
			this.box.enabled = needBox;
		}
		this.vposItem = pos;
		this.ResetItemData(false);
		this.SetItemTextureInfor(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this.m_configId).IconName, Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this.m_configId).IconAtlas);
		this.setNameLaber(itemId, num);
		this.SetSpriteFromQuality(itemId);
	}

	public void SetItemByConfig(int id, bool needBox = false, UnityEngine.Vector3 pos = default(UnityEngine.Vector3), int num = 0)
	{
		if (this.box)
		{
			this.box.enabled = needBox;
		}
		// Id 0 clears the text and returns, keeping the old id, icon and frame; the collider was
		// already toggled above.
		if (id == 0)
		{
			this.ResetItemData(false);
			return;
		}
		// Id and position are stored before the config check, so a missing config still leaves
		// OnClick using this id.
		this.m_configId = id;
		this.vposItem = pos;
		ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(id);
		if (configByKey == null)
		{
			UnityEngine.Debug.Log("ItemTable is not exeist key " + id);
			return;
		}
		this.SetItemTextureInfor(configByKey.IconName, configByKey.IconAtlas);
		int quality = configByKey.Quality;
		// Quality 0 is treated as 1, so it gets the quality-1 tag and the slot_1_1 frame. The tag
		// set here differs from setNameLaber's.
		if (quality == 0)
		{
			quality = 1;
		}
		switch (quality)
		{
		case 0:
			this.NameLaber.text = "[ffffff]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 1:
			this.NameLaber.text = "[ffffff]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 2:
			this.NameLaber.text = "[4051A9]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 3:
			this.NameLaber.text = "[9A14BD]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 4:
			this.NameLaber.text = "[C05D13]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 5:
			this.NameLaber.text = "[C05D13]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		}
		// Unlike SetSpriteFromQuality, the frame is always set here.
		this._Ssprite.spriteName = "slot_" + quality.ToString() + "_1";
		this._Ssprite.MakePixelPerfect();
		this.SetItemNum(num);
	}

	public void SetItemNum(int num)
	{
		if (this._Laber == null)
		{
			DebugEx.Error("_Laber is null", new object[0]);
			return;
		}
		// A count of 0 or 1 hides the label entirely, while 3 shows "3".
		if (num > 1)
		{
			this._Laber.text = num.ToString();
			this._Laber.transform.gameObject.SetActive(true);
		}
		else
		{
			this._Laber.transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Only swaps the frame sprite, with quality 0 mapped to 1. The icon, text and stored id are
	/// not changed.
	/// </summary>
	public void showSlot(int cfgid)
	{
		ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(cfgid);
		int quality = 0;
		if (configByKey.Quality == 0)
		{
			quality = 1;
		}
		else
		{
			quality = configByKey.Quality;
		}
		this._Ssprite.spriteName = "slot_" + quality.ToString() + "_1";
	}

	public void setLabel(string txt)
	{
		this.NameLaber.text = txt;
	}

	public void setQteLabel(string txt)
	{
		this.qteLabel.text = txt;
		this.qteLabel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Virtual, so subclasses can run their own checks first. SendMessage reaches every component
	/// on this object, and the modal's outside-click hook is set to CloseSlotShine so the shine is
	/// undone.
	/// </summary>
	public virtual void OnClick()
	{
		if (this.m_configId == 0)
		{
			return;
		}
		base.SendMessage("OnSlotShine", true);
		UnityEngine.GameObject gameObject = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
		gameObject.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = new CloseUIWhenClickOutside.OnClickedOutside(this.CloseSlotShine);
		ItemStaticInfoScript component = gameObject.GetComponent<ItemStaticInfoScript>();
		// The count passed is always 1, whatever count the slot shows.
		gameObject.GetComponent<ItemStaticInfoScript>().SetItemInfo(this.m_configId, 1, null, null, string.Empty, string.Empty);
		component.SetPosition(this.vposItem);
	}

	private void CloseSlotShine()
	{
		base.SendMessage("OnSlotShine", false);
	}
}
