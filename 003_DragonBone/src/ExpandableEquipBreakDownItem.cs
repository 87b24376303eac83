/*
 * Expandable list entry that carries an EquipLevel and forwards slot clicks to onItemClicked when
 * a handler is set; AddSubItems adds nothing.
 */
using UnityEngine;

public class ExpandableEquipBreakDownItem : ExpandableItem {

	public int EquipLevel;
	
	public delegate void OnItemClicked(ClickableSlotLogic itemSlot);
	public OnItemClicked onItemClicked;
	
	public override void AddSubItems() {
	}
	
	private void OnSlotClicked(ClickableSlotLogic slot) {
		if (onItemClicked != null) {
			onItemClicked(slot);
		}
	}
}
