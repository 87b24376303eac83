/*
 * An equipment slot for viewing another player's gear, where a click opens an item info popup
 * beside the slot and a press does nothing.
 */
using UnityEngine;

public class FriendEquipItemSlot : EquipItemSolt
{
    private ItemData equipItemData;
    public ItemData EquipItemData
    {
        get
        {
            return equipItemData;
        }
        set
        {
            equipItemData = value;
            // Setting the item also refreshes the strengthen level label from it.
            _EquipStrengthenLvNodeLogic.RefreshLabel(equipItemData);
        }
    }
    public override void OnPress(bool pressed)
    {

    }
    public override void OnClick()
    {
        if (false == HasItem())
        {
            return;
        }
        
        SendMessage("OnSlotShine", true);
         _itemStaticGO = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
         ItemStaticInfoScript tempScript = _itemStaticGO.GetComponent<ItemStaticInfoScript>();
         // Clicking outside the popup calls CloseSlotShine.
         _itemStaticGO.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;
        tempScript.SetItemInfo(EquipItemData, 100, null, null, "", "");
        Vector3 extent = NGUIMath.CalculateRelativeWidgetBounds(_itemStaticGO.transform).size;

        Vector3 pos = gameObject.transform.position;
        pos.x = 0;
        pos.y = extent.y / 2;
        int gridIndex = GridID;
        // Slots 0 to 2 put the popup at x 30 and later slots at x 300, so GridID 4 gives 300. The
        // y value is half the popup's height, and the earlier x of 0 is always replaced.
        if (gridIndex < 3)
        {
            pos.x = 30;
        }
        else
        {
            pos.x = 300;
        }
        tempScript.SetPosition(pos);

    }
}
