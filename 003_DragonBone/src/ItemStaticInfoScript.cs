/*
 * Fills an item tooltip panel from an ItemData and wires its two action buttons. Callers pass a
 * config id or an ItemData with optional callbacks and captions, or hand over a bag slot whose
 * item is looked up in the player's item table. The private SetItemInfo does the rendering: texts,
 * quality frame, then cloned rows for the base stat, random stats or placeholders and gem holes,
 * all reparented under the scene object named ZoneAttributes. Pressing either button runs whatever
 * callbacks are stored, then asks UiFactory to unshow the panel.
 */
using System;
using UnityEngine;

public class ItemStaticInfoScript : MonoBehaviour
{
    public delegate void FirstBtnClick(ClickableSlotLogic slot);

    public delegate void OnClickedOutside();

    public delegate void SecondBtnClick(ClickableSlotLogic slot);

    /// <summary>
    /// Parameterless callbacks, stored by the public SetItemInfo overloads; on a press they run
    /// after the slot-taking delegate of the same button.
    /// </summary>
    public delegate void _FirstBtnClick();

    public delegate void _SecondBtnClick();

    public FirstBtnClick firstBtnClick;

    public FirstBtnClick secondBtnClick;

    public _FirstBtnClick _firstBtnClick;

    public _SecondBtnClick _secondBtnClick;

    public OnClickedOutside delOnclickOutside;

    public GameObject FirstBtn;

    public GameObject SecondBtn;

    public UITexture _itemTexture;

    public UILabel descriptionLaber;

    public UILabel typeName;

    public UILabel Name;

    public GameObject FightLayer;

    public UILabel Fight;

    public UISprite QualityBg;

    public UILabel SellPrice;

    public UILabel NeedLv;

    public UILabel Profession;

    public UILabel FirstBtnLaber;

    public UILabel SecondBtnLaber;

    public UILabel fightCapacityLabel;

    public UILabel soldPriceLabel;

    public UILabel professionLabel;

    /// <summary>
    /// Set through setBagItemSolt; its ItemId keys the player's item table, and it is the argument
    /// passed to firstBtnClick or secondBtnClick on a press.
    /// </summary>
    private ClickableSlotLogic itemSolt;

    /// <summary>
    /// Last item resolved from itemSolt; it keeps its old value when the slot's id is not in the
    /// player's table.
    /// </summary>
    private ItemData _data;

    private GameObject zoneAttributes;

    public float toLenth = 0f;

    public GameObject GoOff;

    /// <summary>
    /// Row template cloned once per base stat, random stat or placeholder; its child named Label
    /// receives the text.
    /// </summary>
    public GameObject ItemAttributesItem;

    /// <summary>
    /// Hole row template; its GemSlot/GemTexture child is edited in place before each clone, so the
    /// copy inherits the gem icon or the hidden state.
    /// </summary>
    public GameObject ItemAttributesWithHole;

    public UILabel ConsumeNum;

    public UITexture ConsumeIcon;

    /// <summary>
    /// Hooks NGUI click events on both buttons and fills the three fixed captions from localization
    /// keys.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(FirstBtn).onClick = new UIEventListener.VoidDelegate(this.OnFirstBtnClick);
        UIEventListener.Get(SecondBtn).onClick = new UIEventListener.VoidDelegate(this.OnSecondBtnClick);
        this.setPanelLabel();
    }

    private void setPanelLabel()
    {
        this.fightCapacityLabel.text = Localization.instance.Get("prefabs_92_01");
        this.soldPriceLabel.text = Localization.instance.Get("prefabs_92_02");
        this.professionLabel.text = Localization.instance.Get("prefabs_92_03");
    }

    /// <summary>
    /// Stores the slot and renders at once; buttons and stored callbacks are left unchanged.
    /// </summary>
    public void setBagItemSolt(ClickableSlotLogic solt)
    {
        this.itemSolt = solt;
        this.setItemInfo();
    }

    /// <summary>
    /// A zero id logs an error and returns before anything changes. For each button, a null
    /// callback hides it and shifts the other, but leaves any callback stored earlier; a non-null
    /// one is stored and its caption set, without reactivating the button.
    /// </summary>
    public void SetItemInfo(int configId, int currentLevel, _FirstBtnClick firstBtn_Click = null, _SecondBtnClick secondBtn_Click = null, string laber1 = "", string laber2 = "")
    {
        if (configId == 0)
        {
            DebugEx.Error("item configId is " + configId, new object[0]);
            return;
        }
        ItemData data = new ItemData(configId);
        if (data == null)
        {
            return;
        }
        this.SetItemInfo(data, currentLevel);
        if (firstBtn_Click == null)
        {
            this.SetFirstBtnActive(false);
        }
        else
        {
            this._firstBtnClick = firstBtn_Click;
            this.FirstBtnLaber.text = laber1;
        }
        if (secondBtn_Click == null)
        {
            this.SetSecondBtnActive(false);
        }
        else
        {
            this._secondBtnClick = secondBtn_Click;
            this.SecondBtnLaber.text = laber2;
        }
    }

    /// <summary>
    /// Same button handling as the config-id overload, for an ItemData already in hand; null data
    /// returns with nothing changed.
    /// </summary>
    public void SetItemInfo(ItemData data, int currentLevel, _FirstBtnClick firstBtn_Click, _SecondBtnClick secondBtn_Click, string laber1 = "", string laber2 = "")
    {
        if (data == null)
        {
            return;
        }
        this.SetItemInfo(data, currentLevel);
        if (firstBtn_Click == null)
        {
            this.SetFirstBtnActive(false);
        }
        else
        {
            this._firstBtnClick = firstBtn_Click;
            this.FirstBtnLaber.text = laber1;
        }
        if (secondBtn_Click == null)
        {
            this.SetSecondBtnActive(false);
        }
        else
        {
            this._secondBtnClick = secondBtn_Click;
            this.SecondBtnLaber.text = laber2;
        }
    }

    /// <summary>
    /// currentLevel only decides whether the level requirement is shown in red. Rows are only
    /// appended here; nothing in this method removes rows added by an earlier call.
    /// </summary>
    private void SetItemInfo(ItemData data, int currentLevel)
    {
        if (data == null)
        {
            return;
        }
        // If the texture lookup returns null, the previous icon stays.
        TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(data._iconName, data._iconAtlas, null);
        if (textureByName != null)
        {
            textureByName.setUITexture(this._itemTexture);
        }
        // Key is "Itemtongyong" + type + subtype with no separator, e.g. type 2, subtype 1 gives
        // Itemtongyong21; a null lookup leaves the label unchanged.
        if (data._quality > 0)
        {
            string key = "Itemtongyong" + data._type.ToString() + data._Subtype.ToString();
            SettingConfig configByKey = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key);
            if (configByKey != null)
            {
                this.typeName.text = Localization.instance.Get(configByKey.Value);
            }
        }
        else
        {
            this.typeName.text = string.Empty;
        }
        this.Name.text = UnityUtility.GetItemNameWithQualityColor(data);
        this.SetSpriteFromQualityByConfig(data._quality);
        this.descriptionLaber.text = Localization.instance.Get(data._describe);
        this.SellPrice.text = data._sellPrice.ToString();
        // Example: need level 10 with currentLevel 0 formats [FF0000]10[-], which NGUI draws in
        // red.
        if (currentLevel < data._needLv)
        {
            this.NeedLv.text = string.Format(Localization.instance.Get("ITEM_LV_REQUIRE"), ("[FF0000]" + data._needLv.ToString() + "[-]"));
        }
        else
        {
            this.NeedLv.text = string.Format(Localization.instance.Get("ITEM_LV_REQUIRE"), data._needLv.ToString());
        }
        // The config's Occupation field is split on commas and each part looked up as a
        // SettingTable key: "1,3" appends the localized Occupation1 and Occupation3 values, each
        // followed by a space.
        if (data._type <= 5 || data._type == 9)
        {
            this.Profession.text = string.Format(Localization.instance.Get("Job_random"), string.Empty);
            ItemConfig configByKey2 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data._ConfigId);
            string[] occupations = configByKey2.Occupation.ToString().Split(new char[]
            {
                ','
            });
            for (int i = 0; i < occupations.Length; i++)
            {
                this.Profession.text = this.Profession.text + Localization.instance.Get(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Occupation" + occupations[i]).Value) + " ";
            }
        }
        else
        {
            this.Profession.text = string.Empty;
        }
        // GameObject.Find returns an active object with this name anywhere in the scene; rows are
        // first created under this panel by AddChild, then moved there.
        this.zoneAttributes = GameObject.Find("ZoneAttributes");
        // Skipped when the attribute id is 0 or the item type is 10; the stat name comes from the
        // key "Shuxing" + id.
        if (data._basicAttribute > 0 && data._type != 10)
        {
            GameObject attributeItem = NGUITools.AddChild(base.gameObject, this.ItemAttributesItem, true);
            string key2 = "Shuxing" + data._basicAttribute.ToString();
            SettingConfig configByKey3 = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key2);
            // Ids 102, 106 and 107 hold thousandths shown as percentages: 12500 formats as 12.50,
            // trimming gives 12.5; 100000 gives 100.00, and the dot stops the zero trim, leaving
            // 100. Other ids show the raw integer.
            if (data._basicAttribute == 107 || data._basicAttribute == 106 || data._basicAttribute == 102)
            {
                attributeItem.transform.FindChild("Label").GetComponent<UILabel>().text = "[c8c8c8] + " + (data._basicValue / 1000f).ToString("f2").TrimEnd(new char[]
                {
                    '0'
                }).TrimEnd(new char[]
                {
                    '.'
                }) + "% " + Localization.instance.Get(configByKey3.Value) + "[-]";
            }
            else
            {
                attributeItem.transform.FindChild("Label").GetComponent<UILabel>().text = "[c8c8c8] + " + data._basicValue.ToString() + " " + Localization.instance.Get(configByKey3.Value) + "[-]";
            }
            attributeItem.transform.parent = this.zoneAttributes.transform;
        }
        // One row per rolled stat, same thousandths rule; names come from
        // ReturnStringFromRandMagicIndex, so id 0 reads as the AttRandom text.
        foreach (RandomMagicInfo current in data._randomMagic)
        {
            GameObject magicItem = NGUITools.AddChild(base.gameObject, this.ItemAttributesItem, true);
            if (current.randomMagicType == 107 || current.randomMagicType == 106 || current.randomMagicType == 102)
            {
                magicItem.transform.FindChild("Label").GetComponent<UILabel>().text = "+" + (current.randomMagicValue / 1000f).ToString("f2").TrimEnd(new char[]
                {
                    '0'
                }).TrimEnd(new char[]
                {
                    '.'
                }) + "%" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(current.randomMagicType);
            }
            else
            {
                magicItem.transform.FindChild("Label").GetComponent<UILabel>().text = "+" + current.randomMagicValue.ToString() + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(current.randomMagicType);
            }
            magicItem.transform.parent = this.zoneAttributes.transform;
        }
        // With no rolled stats, one Tips_001 placeholder row is added per
        // _randomMagicAttributeNum, e.g. 3 gives three rows.
        if (data._randomMagic.Count < 1)
        {
            for (int i = 0; i < data._randomMagicAttributeNum; i++)
            {
                GameObject unknownItem = NGUITools.AddChild(base.gameObject, this.ItemAttributesItem, true);
                unknownItem.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Tips_001");
                unknownItem.transform.parent = this.zoneAttributes.transform;
            }
        }
        // Types 6 and above hide the fight layer and stop here, so they get no fighting capacity
        // and no hole rows.
        if (data._type >= 6)
        {
            this.FightLayer.SetActive(false);
            return;
        }
        data.CalculateAttribute();
        this.Fight.text = data.fightingCapacity.ToString();
        // Exactly three entries of _hole are read: a positive value is a gem config id, 0 an empty
        // slot, and a negative value adds no row.
        for (int i = 0; i < 3; i++)
        {
            if (data._hole[i] > 0)
            {
                // The template's GemTexture is textured, shown, placed at (21, 1, -10) and scaled
                // to 20 before cloning; the template keeps these changes for later clones.
                UITexture component = this.ItemAttributesWithHole.transform.FindChild("GemSlot").FindChild("GemTexture").GetComponent<UITexture>();
                string iconName = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data._hole[i]).IconName;
                string iconAtlas = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data._hole[i]).IconAtlas;
                TexTexture textureByName2 = Singleton<TextureAtlasMG>.Ins.getTextureByName(iconName, iconAtlas, null);
                if (textureByName2 != null)
                {
                    textureByName2.setUITexture(component);
                }
                component.transform.gameObject.SetActive(true);
                component.transform.localPosition = new Vector3(21f, 1f, -10f);
                component.transform.localScale = new Vector3(20f, 20f, 0f);
                GameObject holeItem = NGUITools.AddChild(base.gameObject, this.ItemAttributesWithHole, true);
                int gemAttribute = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data._hole[i]).BasicAttribute;
                int gemValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data._hole[i]).BasicValue;
                string key3 = "Shuxing" + gemAttribute.ToString();
                SettingConfig gemSetting = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key3);
                if (gemAttribute == 107 || gemAttribute == 106 || gemAttribute == 102)
                {
                    holeItem.transform.FindChild("Label").GetComponent<UILabel>().text = "+" + (gemValue / 1000f).ToString("f2").TrimEnd(new char[]
                    {
                        '0'
                    }).TrimEnd(new char[]
                    {
                        '.'
                    }) + "%" + Localization.instance.Get(gemSetting.Value);
                }
                else
                {
                    holeItem.transform.FindChild("Label").GetComponent<UILabel>().text = "+" + gemValue.ToString() + Localization.instance.Get(gemSetting.Value);
                }
                holeItem.transform.parent = this.zoneAttributes.transform;
            }
            else if (data._hole[i] == 0)
            {
                UITexture component = this.ItemAttributesWithHole.transform.FindChild("GemSlot").FindChild("GemTexture").GetComponent<UITexture>();
                component.transform.gameObject.SetActive(false);
                GameObject emptyHoleItem = NGUITools.AddChild(base.gameObject, this.ItemAttributesWithHole, true);
                emptyHoleItem.transform.parent = this.zoneAttributes.transform;
            }
        }
    }

    /// <summary>
    /// In the RoleSystem UI state, the level of the choosedRole entry at CurrentSelectHero is used;
    /// elsewhere 0 is passed, so any need level above 0 shows in red.
    /// </summary>
    private void setItemInfo()
    {
        if (this.itemSolt != null && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(this.itemSolt.ItemId))
        {
            this._data = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[this.itemSolt.ItemId];
        }
        if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem)
        {
            this.SetItemInfo(this._data, Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero]._Level);
        }
        else
        {
            this.SetItemInfo(this._data, 0);
        }
    }

    /// <summary>
    /// Quality 0 is drawn as 1; quality 3 gives sprite slot_3_1. MakePixelPerfect resizes the
    /// sprite to its source size.
    /// </summary>
    private void SetSpriteFromQualityByConfig(int Quality)
    {
        if (Quality == 0)
        {
            Quality = 1;
        }
        if (this.QualityBg != null)
        {
            this.QualityBg.spriteName = "slot_" + Quality.ToString() + "_1";
            this.QualityBg.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Returns the localized name for a stat id via key "Shuxing" + id; 0 returns an empty string.
    /// </summary>
    public static string ReturnStringFromBasicAttribute(int basicAttribute)
    {
        string text = string.Empty;
        if (basicAttribute == 0)
        {
            return text;
        }
        string key = "Shuxing" + basicAttribute.ToString();
        SettingConfig configByKey = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key);
        text = Localization.instance.Get(configByKey.Value);
        return text;
    }

    /// <summary>
    /// Unlike ReturnStringFromBasicAttribute, id 0 returns the AttRandom text, and an id with no
    /// SettingTable key logs an error and returns an empty string.
    /// </summary>
    public static string ReturnStringFromRandMagicIndex(int randMagicIndex)
    {
        string text = string.Empty;
        if (randMagicIndex == 0)
        {
            text = Localization.instance.Get("AttRandom");
            return text;
        }
        string key = "Shuxing" + randMagicIndex.ToString();
        if (!Singleton<ConfigMG>.Ins.m_SettingTable.GetConfig().ContainsKey(key))
        {
            Debug.LogError("SettingTable is not exeist key" + key);
            return text;
        }
        SettingConfig configByKey = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key);
        text = Localization.instance.Get(configByKey.Value);
        return text;
    }

    /// <summary>
    /// On every call, whatever the argument, SecondBtn's x moves to the midpoint of both buttons:
    /// FirstBtn at -100 and SecondBtn at 100 put SecondBtn at 0; a second call moves it to -50.
    /// </summary>
    public void SetFirstBtnActive(bool active)
    {
        this.FirstBtn.SetActive(active);
        this.SecondBtn.transform.localPosition = new Vector3((this.SecondBtn.transform.localPosition.x + this.FirstBtn.transform.localPosition.x) / 2f, this.SecondBtn.transform.localPosition.y, this.SecondBtn.transform.localPosition.z);
    }

    public void SetFirstBtnEnabled(bool isEnabled)
    {
        this.FirstBtn.GetComponent<UIButton>().isEnabled = isEnabled;
    }

    /// <summary>
    /// Mirror of SetFirstBtnActive: FirstBtn's x moves to the midpoint on every call.
    /// </summary>
    public void SetSecondBtnActive(bool active)
    {
        this.SecondBtn.SetActive(active);
        this.FirstBtn.transform.localPosition = new Vector3((this.SecondBtn.transform.localPosition.x + this.FirstBtn.transform.localPosition.x) / 2f, this.FirstBtn.transform.localPosition.y, this.FirstBtn.transform.localPosition.z);
    }

    public void SetBtnScale(float scale)
    {
        this.SecondBtn.transform.localScale = new Vector3(scale, scale, 1f);
        this.FirstBtn.transform.localScale = new Vector3(scale, scale, 1f);
    }

    public void SetSecondBtnEnabled(bool isEnabled)
    {
        this.SecondBtn.GetComponent<UIButton>().isEnabled = isEnabled;
    }

    public void SetBtnActive(bool active)
    {
        this.FirstBtn.SetActive(active);
        this.SecondBtn.SetActive(active);
    }

    /// <summary>
    /// Runs the slot callback with itemSolt, then the parameterless one, each only if set, then
    /// unshows this panel with no effect.
    /// </summary>
    private void OnFirstBtnClick(GameObject obj)
    {
        if (this.firstBtnClick != null)
        {
            this.firstBtnClick(this.itemSolt);
        }
        if (this._firstBtnClick != null)
        {
            this._firstBtnClick();
        }
        UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
    }

    private void OnSecondBtnClick(GameObject obj)
    {
        if (this.secondBtnClick != null)
        {
            this.secondBtnClick(this.itemSolt);
        }
        if (this._secondBtnClick != null)
        {
            this._secondBtnClick();
        }
        UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
    }

    private void Update()
    {
    }

    /// <summary>
    /// GoOff's z is forced to 1000 whatever vpos holds.
    /// </summary>
    public void SetPosition(Vector3 vpos)
    {
        vpos.z = 1000f;
        this.GoOff.transform.localPosition = vpos;
    }
}
