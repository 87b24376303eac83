/*
 * An award slot that shows an item by its config ID; a click keeps the base AwardItemSlot
 * behavior.
 */
using UnityEngine;

public class ChallengeAwardRuleItemSlot : AwardItemSlot
{
    public void SetSignAwardItem(ItemConfig itemConfig)
    {
        SetItemByConfig(itemConfig.ID, true, Vector3.zero);
    }

    public override void OnClick()
    {
        base.OnClick();
    }
}
