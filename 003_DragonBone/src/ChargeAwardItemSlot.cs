/*
 * Fills one reward cell with an item's icon, quality frame, name and base attribute, using child
 * components that Awake finds by name.
 */
using UnityEngine;

public class ChargeAwardItemSlot : MonoBehaviour {
	
	private UITexture _Icon;
	private UISprite _IconBg;
	private UILabel _Name;
	private UILabel _Attrib;
	
	// Use this for initialization
	void Awake () {
		findResources ();
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void findResources () {
		_Icon = transform.FindChild("ItemIcon").GetComponent<UITexture>();
		_IconBg = transform.FindChild("ItemIconBg").GetComponent<UISprite>();
		_Name = transform.FindChild("ItemNameLabel").GetComponent<UILabel>();
		_Attrib = transform.FindChild("ItemAttrib").GetComponent<UILabel>();
	}
	
	void SetSpriteFromQualityByConfig(int configId)
	{
		if(_IconBg != null){
			// The frame sprite name comes from item quality: quality 3 gives slot_3_1.
			// MakePixelPerfect then resizes the frame to that sprite.
			_IconBg.spriteName = "slot_" + Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(configId).Quality.ToString() + "_1";
			_IconBg.MakePixelPerfect();
		}
	}
	
	//MysteryStoreItemSlot logic
	public void SetItemData(ItemConfig config)
	{
		TexTexture icon = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas, null);
		if(icon != null)
		{
			icon.setUITexture(_Icon);
		}
		
		SetSpriteFromQualityByConfig(config.ID);

		_Name.text = Localization.instance.Get(config.NameKey);
		// The attribute label is written only when a description exists; otherwise it keeps its
		// previous text.
		if(UnityUtility.GetBaseAttributeDesc(config.BasicAttribute) != null)
		_Attrib.text = UnityUtility.GetBaseAttributeDesc(config.BasicAttribute).cn;
	}
}
