/*
 * Finds eight scene objects, EquipmentSlot1 to EquipmentSlot8, and passes the item ID of any
 * clicked slot to onItemSelected. If no handler is attached nothing happens, and the clicked slot
 * is emptied only when the handler returns true.
 */
using UnityEngine;

public class EquipmentAreaLogic : MonoBehaviour
{
    public delegate bool OnItemSelected ( int itemId );
    public OnItemSelected onItemSelected;

    private ClickableSlotLogic[] _equipmentSlots = new ClickableSlotLogic[8];
    void Start()
    {
        findResourceSlot();
    }

    void findResourceSlot()
    {
        for ( int i = 0; i < _equipmentSlots.Length; i++ )
        {
            string name = "EquipmentSlot" + ( i + 1 ).ToString();
            _equipmentSlots [ i ] = GameObject.Find ( name ).GetComponent<ClickableSlotLogic> ();
            _equipmentSlots [ i ].onItemClicked += OnItemClicked;
        }
    }

    public void OnItemClicked(ClickableSlotLogic slot)
    {
        if ( onItemSelected != null && onItemSelected ( slot.ItemId ) )
        {
            slot.ResetItemData ();
        }
    }
}
