/*
 * Fills the sub-list of an expandable row with one clickable slot per equipment recipe whose
 * produced item has level EquipLevel, and passes slot clicks on through onItemClicked. The base
 * class calls AddSubItems when the row expands, just before the grid measures the sub-list, so the
 * slots exist by then.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExpandableEquipForgeItem : ExpandableItem {

    public int EquipLevel;
    public UILabel NameLabel;
    public OnItemClicked onItemClicked;

    public override void AddSubItems() {
        // Maps each recipe key to the item config id it produces.
        Dictionary<int, int> itemList = new Dictionary<int, int>();
        foreach(var pair in Singleton<ConfigMG>.Ins.m_EquipmentCreateTable.GetConfig()) {
            int itemId = pair.Value.ItemID;
            if (Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId).Level == EquipLevel) {
                itemList.Add(pair.Key, itemId);
            }
        }

        GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/EquipSlot") as GameObject;
        foreach (var item in itemList) {
            GameObject newSlot = NGUITools.AddChild(GridContent.SubList.UIGridLogic.gameObject, prefab, true);
            ClickableSlotLogic sl = newSlot.GetComponent<ClickableSlotLogic>();
            sl.IsSmallIcon = true;
            sl.IsEnableDrag = false;
            sl.IfShowParticalEffect = false;
            sl.SetItemDataByConfigId(item.Value);
            // ExtraData keeps the recipe key so a click handler can tell which recipe was picked,
            // while the slot's icon comes from the item id.
            sl.ExtraData = item.Key;
            sl.onItemClicked = OnSlotClicked;
        }
    }

    private void OnSlotClicked(ClickableSlotLogic slot) {
        if (null != onItemClicked) onItemClicked(slot);
    }

    public delegate void OnItemClicked(ClickableSlotLogic itemSlot);
}
