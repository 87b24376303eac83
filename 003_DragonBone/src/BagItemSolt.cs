/*
 * Shows one player item in an NGUI bag grid and handles what the player does with it. On setup it
 * finds its sprite and count label, subscribes to the bag tab index, and builds a cover texture
 * that is visible whenever the item cannot be equipped. SetItemData draws the quality frame and
 * stack count from the player's item data, and dropping another slot onto this one swaps or moves
 * their contents or broadcasts an unequip or gem-unmount event. Clicking opens an item info popup
 * whose buttons depend on the tab index and the current UI system state. Those buttons either
 * broadcast notifications or send sell and consume requests to the main server, recording the
 * slot, id and count on the parent BagUiScript first.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// Bag-specific slot that adds count labels, the cover texture, drag handling and the item popup to
/// the shared clickable slot base.
/// </summary>
public class BagItemSolt : ClickableSlotLogic {

    /// <summary>
    /// The info popup created by the latest OnClick; each click replaces it.
    /// </summary>
    GameObject _itemStaticGO;

    /// <summary>
    /// Child "Label" that shows the stack count; it is only visible for items whose _overlay is 1.
    /// </summary>
    UILabel _Laber;


    /// <summary>
    /// The slot last dropped onto this one with a Slot, Equip or TiejianPu tag.
    /// </summary>
    ClickableSlotLogic solt;
    
    /// <summary>
    /// Bag tab index pushed through the Laber_Select_Index notification; it picks the case in
    /// SetButtonFromSystem and is 0 until the first notification arrives.
    /// </summary>
    int _Laber_Select_Index;

    /// <summary>
    /// Holds the item being sold between opening the confirm dialog and its callback, because the
    /// callbacks receive only a count.
    /// </summary>
    int sellItemId;
    /// <summary>
    /// Holds the item being used between OnUse and UseSecondConfirm, for the same reason as
    /// sellItemId.
    /// </summary>
    int useItemId;

    /// <summary>
    /// Cover object placed over the slot; SetItemData turns it on only when canEquip is false.
    /// </summary>
    GameObject _CoverTextureGO;
    UITexture _CoveritemTexture;
    /// <summary>
    /// Nearest BagUiScript above this slot, found in Start; the sell and use paths store the
    /// current slot and count on it.
    /// </summary>
    BagUiScript mBagUiLogic;
    /// <summary>
    /// Runs after Awake, so _Laber is already found when it is moved to z -12; the collider is set
    /// to 100 by 100 so the whole slot accepts clicks and drops.
    /// </summary>
    public override void Start() {
        base.Start();
        _Laber.transform.localPosition = new Vector3(_Laber.transform.localPosition.x,_Laber.transform.localPosition.y,-12);
        transform.GetComponent<BoxCollider>().size = new Vector3(100,100,1);
        mBagUiLogic = NGUITools.FindInParents<BagUiScript>(gameObject);
        createCoverTextureGO();
    }


    void Awake() {
        // Found here, as the bag fills its slots from its own Start, which may run before theirs.
        _Ssprite = gameObject.transform.FindChild("Sprite").GetComponent<UISprite>();
        _Laber = gameObject.transform.FindChild("Label").GetComponent<UILabel>();
        // Subscribed here and removed in OnDestroy, so the callback is registered exactly as long
        // as this component exists.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Laber_Select_Index, OnSetLaberSelectIndex);
    }

    void OnSetLaberSelectIndex(int index) {
        _Laber_Select_Index = index;
    }

    void addTweenPositionScript() {
    }

    /// <summary>
    /// Builds the cover as a sibling under the same parent, not as a child, so it takes the slot's
    /// local x and y but sits 20 units lower on z.
    /// </summary>
    void createCoverTextureGO() {
        _CoverTextureGO = new GameObject("CoverTexture");
        _CoveritemTexture = _CoverTextureGO.AddComponent<UITexture>();
        _CoveritemTexture.transform.localScale = new Vector3(100,100,0);
        _CoverTextureGO.transform.parent = transform.parent;
        _CoverTextureGO.layer = 8;
        _CoverTextureGO.transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z - 20);
        _CoverTextureGO.transform.localScale = new Vector3(1,1,1);
        // If the atlas has no "slot_1_2" texture, the cover object still exists but shows no
        // texture.
        TexTexture t = Singleton<TextureAtlasMG>.Ins.getTextureByName("slot_1_2","IconAtlas");
        if (t != null) {
            t.setUITexture(_CoveritemTexture);
        }
        // Moves the cover 3 units above the slot's y, keeping the z offset set earlier.
        _CoveritemTexture.transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y + 3,_CoveritemTexture.transform.localPosition.z);
        _CoveritemTexture.gameObject.SetActive(true);
        
    }

    /// <summary>
    /// Looks up quality from the item data stored under the slot's ItemId; quality 0 is drawn as 1,
    /// so quality 3 gives sprite "slot_3_1" and quality 0 gives "slot_1_1".
    /// </summary>
    public override void SetSpriteFromQuality(int itemId) {
        if (_Ssprite != null && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId)) {
            int quality = (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId])._quality;
            if (quality == 0) {
                quality = 1;
            }
            _Ssprite.spriteName = "slot_" + quality + "_1";
            // Resizes the sprite to the native size of the new sprite before the quality effect is
            // added.
            _Ssprite.MakePixelPerfect();
            base.AddUiEffect(quality);
        }
    }

    /// <summary>
    /// Previews one more than the stored count without changing the data; for example, itemnum 4
    /// shows "5". Nothing changes unless the item exists and has _overlay 1.
    /// </summary>
    public override void AddLaber(int itemId) {
        if (_Laber != null && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId) && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._overlay == 1) {
            _Laber.transform.gameObject.SetActive(true);
            _Laber.text = (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId].itemnum + 1).ToString();
        }
    }

    /// <summary>
    /// Mirror of AddLaber: itemnum 4 shows "3", and the stored data is left unchanged.
    /// </summary>
    public override void ReduceLaber(int itemId) {
        if (_Laber != null && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId) && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._overlay == 1) {
            _Laber.transform.gameObject.SetActive(true);
            _Laber.text = (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId].itemnum - 1).ToString();
        }
    }

    /// <summary>
    /// For _overlay 1 items, stores num in ItemNum and shows it; any other item hides the label. If
    /// the label is missing, it returns before ItemNum is touched.
    /// </summary>
    public override void SetLaber(int itemId, int num) {
        if (_Laber == null) {
            return;
        }
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId) && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._overlay == 1) {
            ItemNum = num;
            _Laber.transform.gameObject.SetActive(true);
            _Laber.text = num.ToString();
        } else {
            _Laber.transform.gameObject.SetActive(false);
        }
    }
    public override void ResetItemData(bool showDisableTexture = false) {//重置数据
        // Always passes false to the base, whatever showDisableTexture holds, then hides the cover
        // and the label.
        base.ResetItemData(false);
        if (_CoverTextureGO != null) {
            _CoverTextureGO.SetActive(false);
        }
        if (_Laber != null) {
            _Laber.transform.gameObject.SetActive(false);
        }
    }
    public override void SetItemData(int itemId) {//根据物品ID设置数据
        // The base call comes first because SetSpriteFromQuality and SetLaber look up ItemId
        // rather than their argument.
        base.SetItemData(itemId);
        if (_CoverTextureGO != null) {
            // The cover is shown exactly when canEquip is false.
            _CoverTextureGO.SetActive(canEquip ? false : true);
        }
        SetSpriteFromQuality(itemId);
        // The count comes from the player's item data, unlike the two-argument overload, which
        // takes it from the caller.
        int num = (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId].itemnum);
        SetLaber(itemId, num);
        // Refreshes GemConfigId for the new item so the Blacksmith popup can tell whether it is a
        // gem.
        GetGemConfigId();
    }
    public override void SetItemData(int itemId, int num) {//根据物品ID和数量 设置数据
        base.SetItemData(itemId, num);
        if (_CoverTextureGO != null) {
            _CoverTextureGO.SetActive(canEquip ? false : true);
        }
        SetSpriteFromQuality(itemId);
        SetLaber(itemId, num);
        GetGemConfigId();
    }
    /// <summary>
    /// Routes a drop by the dragged object's tag; any other tag does nothing.
    /// </summary>
    public override void OnDrop(GameObject drag) {

        // A dragged gem only triggers an unmount broadcast with its slot; this slot's contents are
        // left unchanged.
        if (drag.tag == "Gem") {
            ClickableSlotLogic drag_solt = drag.GetComponent("ClickableSlotLogic") as ClickableSlotLogic;
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Gem_UnMounting_Start, drag_solt);
            return;
        } else if (drag.tag == "Slot" || drag.tag == "Equip" || drag.tag == "TiejianPu") {
            // Dropping an empty slot does nothing for any of these three tags.
            if (!(drag.GetComponent("ClickableSlotLogic") as ClickableSlotLogic).HasItem()) {
                return;
            }
            if (drag.tag == "Equip" || drag.tag == "TiejianPu") {
                // Moving an equipped or TiejianPu item into the bag is gated on the bag resource
                // check with 0; if the check fails, nothing is broadcast.
                if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0, true)) {
                    return;
                }
                solt = drag.GetComponent("ClickableSlotLogic") as ClickableSlotLogic; ;
                Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, solt);
            } else {
                solt = drag.GetComponent("ClickableSlotLogic") as ClickableSlotLogic;

                // Copies the source's id, count and canEquip before any write, because the next
                // steps overwrite the source. Example: this slot holds A×2 and the source holds
                // B×5; afterwards the source holds A×2, this slot holds B×5, and the canEquip
                // flags are swapped as well.
                int tempItemId = solt.ItemId;
                int tempItemNum = solt.ItemNum;
                bool tempCanEquip = solt.canEquip;
                if (HasItem()) {
                    solt.canEquip = canEquip;
                    solt.SetItemData(ItemId, ItemNum);

                    canEquip = tempCanEquip;
                    SetItemData(tempItemId, tempItemNum);
                } else {
                    // When this slot is empty, the item moves: canEquip is taken before the source
                    // is reset, and then the saved id and count are applied here.
                    canEquip = solt.canEquip;
                    solt.ResetItemData(false);
                    SetItemData(tempItemId, tempItemNum);
                }

            }

        }
    }

        /// <summary>
        /// Plays the configured sound and sends OnIntoBagShine to the components on this
        /// GameObject.
        /// </summary>
        public override void IntoBagShine() {
            SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
            SendMessage("OnIntoBagShine");
        }

        /// <summary>
        /// Sets the popup buttons from a two-key table of tab index (0–4) and UI system state. Any
        /// other index, or any state not listed, leaves the popup's default buttons. Both button
        /// callbacks use the FirstBtnClick delegate type.
        /// </summary>
        void SetButtonFromSystem(GameObject go) {
            switch (_Laber_Select_Index) {
                case 0:
                    if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("ITEM_EQUIP");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnEquip);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Blacksmith) {

                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("UI_Place");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");

                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnPlace);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.GEMSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("UI_Place");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");

                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnPlace);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Shop) {
                        go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    }
                    break;
                case 1:
                    if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem) {
                        go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Blacksmith) {
                        // Only gems get the combine button in the Blacksmith; any other item hides
                        // both buttons.
                        if (GemConfigId == 0) {//不是宝石
                            go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                        } else {
                            go.GetComponent<ItemStaticInfoScript>().SetSecondBtnActive(false);
                            go.GetComponent<ItemStaticInfoScript>().SetBtnScale(1.4f);
                            go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("Button_Gem_Combine");
                            go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnCombine);
                            // Combining needs at least three of the gem; for example, ItemNum 2
                            // leaves the button disabled and ItemNum 3 enables it.
                            go.GetComponent<ItemStaticInfoScript>().SetFirstBtnEnabled(ItemNum > 2);

                            go.GetComponent<ItemStaticInfoScript>().ConsumeNum.gameObject.SetActive(true);
                            go.GetComponent<ItemStaticInfoScript>().ConsumeIcon.gameObject.SetActive(true);
                            GemConfig config = Singleton<ConfigMG>.Ins.m_GemTable.GetConfigByKey(GemConfigId);
                            // The cost icon comes from the icon name and atlas of item config
                            // 120600001, and the cost text from the gem's CombineGold.
                            TexTexture t = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120600001).IconName, Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120600001).IconAtlas);
                            go.GetComponent<ItemStaticInfoScript>().ConsumeNum.text = config.CombineGold.ToString();
                            t.setUITexture(go.GetComponent<ItemStaticInfoScript>().ConsumeIcon);
                            // Fixes the icon to 27 by 25, keeping its z scale.
                            go.GetComponent<ItemStaticInfoScript>().ConsumeIcon.transform.localScale = new Vector3(27, 25, go.GetComponent<ItemStaticInfoScript>().ConsumeIcon.transform.localScale.z);
                        }
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.GEMSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("UI_Place");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnEquip);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Shop) {
                        go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    }
                    break;
                case 2:
                    if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("Use");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnUse);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Blacksmith) {
                        go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.GEMSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("Use");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnEquip);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Shop) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("Use");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    }
                    break;
                case 3:
                    if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("ITEM_EQUIP");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnEquip);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Blacksmith) {
                        go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.GEMSystem) {
                        go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Shop) {
                        go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    }
                    break;
                case 4:
                    if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.RoleSystem) {
                        go.GetComponent<ItemStaticInfoScript>().FirstBtnLaber.text = Localization.instance.Get("ITEM_EQUIP");
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().firstBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnEquip);
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Blacksmith) {
                        go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.GEMSystem) {
                        go.GetComponent<ItemStaticInfoScript>().SetBtnActive(false);
                    } else if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.Shop) {
                        go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                        go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("ITEM_SELL");
                        go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnSell);
                    }
                    break;

            }
            // Checked after the switch, so in the ShowItem state the first button is hidden and
            // the second becomes Show, whatever the tab.
            if (Singleton<SystemMG>.Ins.GetUiSystemState() == UiSystemState.ShowItem) {
                go.GetComponent<ItemStaticInfoScript>().SetFirstBtnActive(false);
                go.GetComponent<ItemStaticInfoScript>().SecondBtnLaber.text = Localization.instance.Get("Chat_Show");
                go.GetComponent<ItemStaticInfoScript>().secondBtnClick = new ItemStaticInfoScript.FirstBtnClick(OnShowItem);
            }
        }
        /// <summary>
        /// Empty slots ignore clicks. The order matters: the popup must exist before the
        /// outside-click handler is attached and the buttons are configured, and the item-type
        /// overrides below run last so they win over SetButtonFromSystem.
        /// </summary>
        public override void OnClick() {
            if (!HasItem()) {
                return;
            }
            SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav");
            // Broadcasts this item's id; CloseSlotShine later broadcasts 0 in its place.
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Bag_Item_Future_Equip, ItemId);
            SendMessage("OnSlotShine", true);
            _itemStaticGO = UiFactory.Ins.ShowUI(UiPrefabName.ItemStaticsInfo, false, false, UIEffectType.None, true);
            // Clicking outside the popup runs CloseSlotShine, which undoes the shine and the
            // broadcast above.
            _itemStaticGO.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;

            ItemStaticInfoScript itemStaticInfo = _itemStaticGO.GetComponent<ItemStaticInfoScript>();

            itemStaticInfo.setBagItemSolt(this);
            SetButtonFromSystem(_itemStaticGO);

            ItemData temItem = null;
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId)) {
                temItem = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId];
            }
            // Types 7–8 get a Use button except for subtypes 7 and above 9. Types below 6 lose the
            // first button when they cannot be equipped, and type 6 and types above 8 keep what
            // SetButtonFromSystem set.
            if (temItem._type >= 7 && temItem._type <= 8) {
                if (temItem._Subtype > 9 || temItem._Subtype == 7) {//宝箱和合成物 无使用按钮
                    itemStaticInfo.SetFirstBtnActive(false);
                } else {
                    itemStaticInfo.firstBtnClick = OnUse;
                    itemStaticInfo.FirstBtnLaber.text = Localization.instance.Get("Use");
                }
            } else if (temItem._type < 6) {
                if (!canEquip) {//装备按钮
                    itemStaticInfo.SetFirstBtnActive(false);
                }
            }

            // Places the popup from the slot's column in a four-wide grid, with GridID counted
            // from 1. For example, GridID 1 gives column 0 and x 240, GridID 2 gives x 330, GridID
            // 3 gives x 90, and GridID 4 gives x 180. y is half the popup height and z is -80.
            Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(_itemStaticGO.transform).size;
            Vector3 position = transform.position;
            position.x = 0;
            position.y = size.y / 2;
            position.z = -80;
            int column = (GridID - 1) % 4;
            if (column < 2) {
                position.x += 330 + 90 * (column - 1);
            } else {
                position.x += 90 * (column - 1);
            }
            itemStaticInfo.SetPosition(position);

        }
        /// <summary>
        /// Turns off this slot's shine and clears the id broadcast by OnClick; every button handler
        /// calls it before doing its own work.
        /// </summary>
        void CloseSlotShine() {
            SendMessage("OnSlotShine", false);
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Bag_Item_Future_Equip, 0);
        }
        /// <summary>
        /// Each of these handlers closes the shine and then passes the slot on through a
        /// notification for listeners elsewhere to act on.
        /// </summary>
        void OnEquip(ClickableSlotLogic solt) {
            CloseSlotShine();
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Equip_Bag_Item, solt);
        }
        void OnCombine(ClickableSlotLogic solt) {
            CloseSlotShine();
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Gem_Bag_Item, solt);
        }
        void OnShowItem(ClickableSlotLogic solt) {
            CloseSlotShine();
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Show_Bag_Item, solt);
        }
        /// <summary>
        /// Items of type 7–8 with subtype 6 must pass the bag check before they can be sold. The
        /// slot is recorded on the bag UI and sellItemId is set before any dialog opens, so the
        /// confirm callbacks can build the request.
        /// </summary>
        void OnSell(ClickableSlotLogic solt) {

            ItemData temItem = null;
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(ItemId)) {
                temItem = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId];
            }
            if (temItem._type >= 7 && temItem._type <= 8) {
                if (temItem._Subtype == 6) {
                    if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0, true)) {
                        return;
                    }
                }
            }
            CloseSlotShine();
            mBagUiLogic.currentSellItemSolt = solt;
            sellItemId = solt.ItemId;
            // A stack above 1 opens a quantity dialog whose maximum is the slot's ItemNum, and its
            // count goes to SellSecondConfirm(int). A single item gets a yes/no alert that calls
            // the overload without arguments.
            if (temItem.itemnum > 1) {
                GameObject g = UiFactory.Ins.ShowModalUI(UiPrefabName.BuyAndSellBoxSecondConfirm);
                string itemname = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[solt.ItemId]._name;
                g.GetComponent<BuyAndSellBoxSecondConfirm>().SetBuyAndSellBoxData(solt.ItemNum, itemname, Localization.instance.Get("Shop_ItemSell"), SellSecondConfirm);
            } else {
                string itemname = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[solt.ItemId]._name;
                // Wraps the name in NGUI colour markup for the alert text.
                string colorName = "[00FF00]" + itemname + "[-]";
                // If any gem hole holds a positive id, the alert with message 210000061 is shown
                // instead of 210000050, and the loop stops at the first such hole.
                foreach (int gemID in temItem._hole) {
                    if (gemID > 0) {
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000061, colorName, false, false), SellSecondConfirm);
                        return;
                    }
                }

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000050, colorName, false, false), SellSecondConfirm);
            }
        }
        /// <summary>
        /// Records the chosen count on the bag UI, then sends one CP_SELL_ITEM entry for sellItemId
        /// with that count.
        /// </summary>
        void SellSecondConfirm(int num) {
            mBagUiLogic.currentSellItemNum = num;
            StoreItemList_Request storeItemList = new StoreItemList_Request();
            StoreItem_Request storeItem = new StoreItem_Request();
            storeItem.templateidx = sellItemId;
            storeItem.itemnum = num;
            storeItemList.item_list.Add(storeItem);

            //发送协议
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<StoreItemList_Request>(Net.NetProtocol.CP_SELL_ITEM, storeItemList);
        }
        /// <summary>
        /// Single-item form of the sell confirm: the same request with a count of 1.
        /// </summary>
        void SellSecondConfirm() {
            mBagUiLogic.currentSellItemNum = 1;
            StoreItemList_Request storeItemList = new StoreItemList_Request();
            StoreItem_Request storeItem = new StoreItem_Request();
            storeItem.templateidx = sellItemId;
            storeItem.itemnum = 1;
            storeItemList.item_list.Add(storeItem);

            //发送协议
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<StoreItemList_Request>(Net.NetProtocol.CP_SELL_ITEM, storeItemList);
        }
        void OnPlace(ClickableSlotLogic solt) {
            CloseSlotShine();
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Place_Bag_Item, solt);
        }
        /// <summary>
        /// The slot is recorded and the shine closed before the item lookup, so these happen even
        /// when the item is missing and the method returns. Type 7 with subtype 8 opens the hero
        /// exp panel instead of consuming anything.
        /// </summary>
        void OnUse(ClickableSlotLogic solt) {
            mBagUiLogic.currentUseItemSolt = solt;
            CloseSlotShine();
            useItemId = solt.ItemId;
            ItemData itemData;
            if(!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(useItemId,out itemData)){
                return;
            }
            if(itemData._type == 7 && itemData._Subtype == 8){
                UiFactory.Ins.ShowModalUI(UiPrefabName.HeroExpDrugPanel,true,UIEffectType.None);
                return;
            }
            string itemname = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[solt.ItemId]._name;
            // A stack above 1 asks for a count through UseSecondConfirm; a single item is used at
            // once through UseItem.
            if (solt.ItemNum > 1) {
                GameObject g = UiFactory.Ins.ShowModalUI(UiPrefabName.BuyAndSellBoxSecondConfirm);
                g.GetComponent<BuyAndSellBoxSecondConfirm>().SetBuyAndSellBoxData(solt.ItemNum, itemname, Localization.instance.Get("Shop_ItemUse"), UseSecondConfirm);
            } else {
                UseItem(useItemId, 1);
            }

        }
        /// <summary>
        /// Registers the pending use, sends CP_CONSUME_ITEM with the item id, its _ConfigId and the
        /// count, and then posts UseAppointItem to be handled in update. Unlike UseItem, it does
        /// not run the bag check.
        /// </summary>
        void UseSecondConfirm(int num) {//发送协议
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrentUseItem(useItemId, num);
            ConsumeItem_Request consumeItem = new ConsumeItem_Request();
            consumeItem.itemidx = useItemId;
            consumeItem.templateidx = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[useItemId]._ConfigId;
            consumeItem.itemnum = num;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ConsumeItem_Request>(Net.NetProtocol.CP_CONSUME_ITEM, consumeItem);
            EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem,new EventData(useItemId,num),null,EventHandleType.InUpdate);
        }
        void UseItem(int itemID, int num) {
            // Asks the bag check for num*4, which is 4 for a single use; when the check fails,
            // nothing is sent.
            if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, num*4, true)) {
                return;
            }
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrentUseItem(itemID, num);
            ConsumeItem_Request consumeItem = new ConsumeItem_Request();
            consumeItem.itemidx = itemID;
            consumeItem.templateidx = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemID]._ConfigId;
            consumeItem.itemnum = num;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ConsumeItem_Request>(Net.NetProtocol.CP_CONSUME_ITEM, consumeItem);
            EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem, new EventData(itemID, num), null, EventHandleType.InUpdate);
        }
        /// <summary>
        /// These two only clear the shine.
        /// </summary>
        void OnInlay(ClickableSlotLogic solt) {
            CloseSlotShine();
        }
        void OnSynthetize(ClickableSlotLogic solt) {
            CloseSlotShine();
        }
        /// <summary>
        /// Linear scan of the gem table for the first entry whose GemID1 equals ItemId; its key
        /// becomes GemConfigId. When no entry matches, GemConfigId keeps the value it already had.
        /// </summary>
        public void GetGemConfigId() {
            var iter = Singleton<ConfigMG>.Ins.m_GemTable.GetConfig().GetEnumerator();
            while (iter.MoveNext()) {
                if (iter.Current.Value.GemID1 == ItemId) {
                    GemConfigId = iter.Current.Key;
                    return;
                }
            }
        }
        /// <summary>
        /// Pairs with the subscription made in Awake.
        /// </summary>
        void OnDestroy() {
            Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Laber_Select_Index, OnSetLaberSelectIndex);
        }
}
