/*
 * A resource slot with the base ItemSlot drop swap; a click hides its icon texture.
 */
using UnityEngine;

public class SynthesisResourceSlot : ItemSlot
{
    public EquipSynthesisLogic SynthesisLogicInstance;

    public override void OnDrop(GameObject drag)
    {
        base.OnDrop(drag);
    }

    public virtual void OnClick()
    {
        base.DisableItemTexture();
    }

}
