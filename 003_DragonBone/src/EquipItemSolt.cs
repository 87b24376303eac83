/*
 * A clickable slot for one equipped item, built on ClickableSlotLogic. From Awake until OnDestroy
 * it listens for bag-item clicks. It shines when the clicked bag item fits its equipment type, and
 * for type 5 also its sub-type. Dropping a filled slot on it, clicking it, and the popup's unequip
 * and inlay buttons each broadcast a notification or open another panel rather than change item
 * data here. Visual feedback goes out with SendMessage to any receivers on the same GameObject.
 */
using LitJson;
using System;
using UnityEngine;

public class EquipItemSolt : ClickableSlotLogic
{
    public int _EquipType;
    public int _SubType;
    public GameObject _itemStaticGO;
    /// <summary>
    /// The last slot dropped onto this one, kept only as the broadcast payload.
    /// </summary>
    ClickableSlotLogic solt;
    /// <summary>
    /// When false, a click still highlights the slot and broadcasts the selection but opens no info
    /// popup.
    /// </summary>
    public bool IsNeedTips = true;

    private void Awake()
    {
        NotificationMG.Ins.AddListener<int>(AllEvent.Bag_Item_Future_Equip, OnBagItemClicked);
    }

    private void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener<int>(AllEvent.Bag_Item_Future_Equip, OnBagItemClicked);
    }
    public override void Start()
    {
        base.Start();
        // Resets the frame sprite to the slot's origin.
        _Ssprite.transform.localPosition = new Vector3(0, 0, 0);
        GridType = SlotType.Equipment;  //格子类型为装备类
        IsSmallIcon = true;             //小图标
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 设置Icon背景图片
    /// </summary>
    /// <param name="itemId"></param>
    public override void SetSpriteFromQuality(int itemId)
    {
        if (_Ssprite != null)
        {
            int _qualityLv = 0;
            // Reads the quality through the inherited ItemId, not the argument, which is why
            // SetItemData calls the base first.
            _qualityLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[ItemId]._quality;
            // Quality 0 uses the level 1 frame; for example, quality 3 gives sprite slot_3_1.
            if (_qualityLv == 0)
            {
                _qualityLv = 1;
            }
            _Ssprite.spriteName = "slot_" + _qualityLv + "_1";
            _Ssprite.MakePixelPerfect();
            AddUiEffect(_qualityLv);
        }
    }

    public override void SetItemData(int itemId)
    {
        base.SetItemData(itemId);
        SetSpriteFromQuality(itemId);
    }

    //重写OnDrop方法
    public override void OnDrop(GameObject drag)
    {
        // Only drags from objects tagged Slot that hold an item are passed on. The equipping
        // itself is left to listeners of Equip_Bag_Item.
        if (drag.tag != "Slot")
            return;

        if (!drag.GetComponent<ClickableSlotLogic>().HasItem())
        {
            return;
        }
        solt = drag.GetComponent<ClickableSlotLogic>();
        NotificationMG.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Equip_Bag_Item, solt);//分发事件
    }
    /// <summary>
    /// 已穿装备重写点击方法
    /// </summary>
    public override void OnClick()
    {
        if (!HasItem())
        {
            return;
        }

        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
        // DontRequireReceiver lets the message pass silently when nothing on this object handles
        // it.
        SendMessage("OnSlotHighLight", true, SendMessageOptions.DontRequireReceiver);
        NotificationMG.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, this);

        if (!IsNeedTips)
        {
            return;
        }

        // The popup is wired back to this slot. Clicking outside it turns off the shine, the first
        // button leads to OnStrength and the second to OnDischarge.
        _itemStaticGO = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
        ItemStaticInfoScript itemStaticInfo = _itemStaticGO.GetComponent<ItemStaticInfoScript>();
        _itemStaticGO.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;
        itemStaticInfo.setBagItemSolt(this);
        itemStaticInfo.SetSecondBtnActive(false);
        itemStaticInfo.secondBtnClick = OnDischarge;

        itemStaticInfo.SecondBtnLaber.text = Localization.instance.Get("ITEM_XIEXIA");

        itemStaticInfo.firstBtnClick = OnStrength;
        itemStaticInfo.FirstBtnLaber.text = Localization.instance.Get("ITEM_XIANGQIAN");

        // The popup is placed at half its own height vertically and at a fixed x: -205 for GridID
        // below 3 and -250 otherwise. For example, a popup 400 high gets y 200.
        Vector3 vv = NGUIMath.CalculateRelativeWidgetBounds(_itemStaticGO.transform).size;
        Vector3 vv1 = transform.position;
        vv1.x = 0;
        vv1.y = vv.y / 2;

        int index = GridID;
        if (index < 3)
        {
            vv1.x = -205f;
        }
        else
        {
            vv1.x = -250f;
        }

        itemStaticInfo.SetPosition(vv1);
    }

    public void CloseSlotShine()
    {
        SendMessage("OnSlotShine", false, SendMessageOptions.DontRequireReceiver);
    }
    public void OpenSlotShine()
    {
        SendMessage("OnSlotShine", true, SendMessageOptions.DontRequireReceiver);
    }
    public void CloseAllSlotShine()
    {
        SendMessage("OnSlotHighLight", false, SendMessageOptions.DontRequireReceiver);
    }
    public override void IntoBagShine()
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath, false);
        SendMessage("OnIntoBagShine");
    }
    public void OnDischarge(ClickableSlotLogic solt)
    {
        // Stops with nothing broadcast when the bag resource check returns false.
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0, true, 0, null)) { return; }

        CloseSlotShine();
        NotificationMG.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, solt);
    }
    public void OnStrength(ClickableSlotLogic solt)
    {
        CloseSlotShine();
        // The shine is cleared before the blacksmith check, so it goes off even when that system
        // is closed and nothing opens.
        if (!SystemMG.Ins.GetSystemIfOpen(MaimSceneMenuType.Blacksmith, true)) { return; }

        // An open role panel, found by its clone name, is destroyed before the blacksmith panel
        // opens.
        if (GameObject.Find("RolePanel(Clone)") != null)
        {
            GameObject basePanle = GameObject.Find("RolePanel(Clone)");
            UnityEngine.Object.Destroy(basePanle);
        }
        SystemMG.Ins.SetUiSystemState(UiSystemState.Blacksmith);

        // The hero that owns this item and the item id go to the blacksmith panel through static
        // setters before it is shown.
        int heroid = DataCenter.Ins.m_PlayerData.m_ItemDatas[this.ItemId].heroID;
        BlacksmithRolePanelScript.SetselectHeroId(heroid);

        BlacksmithRolePanelScript.SetselectItemId(this.ItemId);
        UiFactory.Ins.ShowModalUI(UiPrefabName.RongluPanel, false, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// 将要装入目标装备格子的装备被点击
    /// </summary>
    private void OnBagItemClicked(int itemId)
    {
        // An id of 0 clears the shine. Other ids light it only on a match, and a click that does
        // not match leaves the current shine as it is.
        if (itemId == 0)
        {
            SendMessage("OnSlotShine", false, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            ItemData item = null;
            if (DataCenter.Ins.m_PlayerData.m_ItemDatas.ContainsKey(itemId))
            {
                item = DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId];
            }

            if (item == null)
            {
                return;
            }

            // Types below 5 match on type alone, type 5 must also match the sub-type, and types
            // above 5 never light the slot.
            if (item._type < 5)
            {
                if (item._type == _EquipType)
                {
                    SendMessage("OnSlotShine", true, SendMessageOptions.DontRequireReceiver);
                }
            }
            else if (item._type == 5)
            {
                if (item._type == _EquipType && item._Subtype == _SubType)
                {
                    SendMessage("OnSlotShine", true, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
