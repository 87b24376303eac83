/*
 * Shows an item's strengthen level as "+N" on a label inside a ClickableSlotLogic parent, leaving
 * it blank for null data or level 0. Without a slot parent it returns before touching the label,
 * and for non-small icons it moves the label first.
 */
using UnityEngine;

public class EquipStrengthenLvNodeLogic : MonoBehaviour {
    public UILabel EquipStrengthenLvLabel;
    private ItemData _ItemData;
    private ClickableSlotLogic _equipSlot;
    public void RefreshLabel(ItemData data)
    {
        _ItemData = data;
        _equipSlot=  transform.parent.GetComponent<ClickableSlotLogic>();
        if (_equipSlot == null)
        {
            return;
        }
        else
        {
            if (_equipSlot.IsSmallIcon == false)
            {
                EquipStrengthenLvLabel.transform.localPosition = new Vector3(31, -20, -30);
            }
        }
        if (data == null)
        {
            EquipStrengthenLvLabel.text = string.Empty;
            return;
        }
        if(_ItemData.GetStrengthenLv() == 0)
        {
            EquipStrengthenLvLabel.text = string.Empty;
            return;

        }
        EquipStrengthenLvLabel.text = "+" + _ItemData.GetStrengthenLv().ToString();
       
    }
}
