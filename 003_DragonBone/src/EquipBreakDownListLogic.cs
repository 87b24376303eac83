/*
 * Lists equipment in level groups for breakdown. Six expandable groups share one click handler,
 * which marks the chosen slot with a highlight effect and passes its item to the breakdown panel.
 * After a successful breakdown the slot is removed, the grid is repositioned after a short delay,
 * and the first remaining slot is selected again. Folding a group clears the panel and the
 * highlight.
 */
using UnityEngine;

public class EquipBreakDownListLogic : MonoBehaviour
{
    public EquipBreakDownLogic EquipBreakdown;				// 装备分解面板
    public ExpandableSubList EquipSubList;					// 装备列表组件
	
    public ExpandableEquipBreakDownItem EquipExpandItem1;	// 装备类型组件
    public ExpandableEquipBreakDownItem EquipExpandItem2;
    public ExpandableEquipBreakDownItem EquipExpandItem3;
    public ExpandableEquipBreakDownItem EquipExpandItem4;
    public ExpandableEquipBreakDownItem EquipExpandItem5;
    public ExpandableEquipBreakDownItem EquipExpandItem6;

	// 保存当前选择的装备slot
	private ClickableSlotLogic _currentSelectedItemSlot;
	
    void Start()
    {
		EquipExpandItem1.EquipLevel = 1;
		EquipExpandItem2.EquipLevel = 10;
		EquipExpandItem3.EquipLevel = 20;
		EquipExpandItem4.EquipLevel = 30;
		EquipExpandItem5.EquipLevel = 40;
		EquipExpandItem6.EquipLevel = 50;
		
        EquipExpandItem1.onItemClicked = OnEquipExpandItemClicked;
        EquipExpandItem2.onItemClicked = OnEquipExpandItemClicked;
        EquipExpandItem3.onItemClicked = OnEquipExpandItemClicked;
        EquipExpandItem4.onItemClicked = OnEquipExpandItemClicked;
        EquipExpandItem5.onItemClicked = OnEquipExpandItemClicked;
        EquipExpandItem6.onItemClicked = OnEquipExpandItemClicked;                
		
        EquipExpandItem1.onBeginFoldAnim = onGridBeginFoldAnim;
        EquipExpandItem2.onBeginFoldAnim = onGridBeginFoldAnim;
        EquipExpandItem3.onBeginFoldAnim = onGridBeginFoldAnim;
        EquipExpandItem4.onBeginFoldAnim = onGridBeginFoldAnim;
        EquipExpandItem5.onBeginFoldAnim = onGridBeginFoldAnim;
        EquipExpandItem6.onBeginFoldAnim = onGridBeginFoldAnim;
		
		EquipBreakdown.onEquipBreakdownSuccess = OnEquipBreakdownSuccess; 
    }
	
	void OnEquipExpandItemClicked( ClickableSlotLogic itemSlot )
	{
		if( false == itemSlot.HasItem() )
		{
			// 如果slot上没有物品，不能被分解
			return;
		}
		
		// 首先销毁上次被选中的装备
		if( GameObject.Find( "SkillSlotShine(Clone)" ) != null )
		{
			// GameObject.Find searches active objects scene-wide by name, and instantiated copies
			// carry the (Clone) suffix, so this removes one earlier highlight wherever it sits.
			Destroy( GameObject.Find( "SkillSlotShine(Clone)" ) );
		}
		
        GameObject effect = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/RolePanel/SkillSlotShine") as GameObject;
        // Parented to the slot, so the highlight moves with it and is destroyed along with it.
        GameObject obj = NGUITools.AddChild(itemSlot.gameObject, effect, true);
		
		_currentSelectedItemSlot = itemSlot;
		
		EquipBreakdown.SetItemId( _currentSelectedItemSlot.ItemId );
	}
	
	void OnEquipBreakdownSuccess()
	{
		_currentSelectedItemSlot.ResetItemData(false);
		if( GameObject.Find( "SkillSlotShine(Clone)" ) != null )
		{
			Destroy( GameObject.Find( "SkillSlotShine(Clone)" ) );
		}
		// Unity's Destroy takes effect at the end of the frame, so the grid refresh is delayed by
		// 0.1 s so that it repositions without the removed slot.
		Destroy( _currentSelectedItemSlot.gameObject );
		
		Invoke( "RefreshGird", 0.1f );
	}
	
	void RefreshGird()
	{
		EquipSubList.UIGridLogic.Reposition();
		
		for( int i = 0; i < EquipSubList.UIGridLogic.transform.childCount; ++ i )
		{
			Transform child = EquipSubList.UIGridLogic.transform.GetChild(i);
			ClickableSlotLogic itemSlot = child.GetComponent<ClickableSlotLogic>();
			if( itemSlot != null )
			{
				itemSlot.SetItemData( itemSlot.ItemId );
			}
			// Only child 0 is auto-selected, and only if it has a slot component; this calls
			// SetItemId again and refills the panel that the breakdown reply has just reset.
			if( itemSlot != null && i == 0 )
			{
				OnEquipExpandItemClicked( itemSlot );
			}
		}
	}
	
    void onGridExpandAnimFinished()
    {      
    }
    	
	void onGridBeginFoldAnim()
	{
		// Folding clears the breakdown panel so that no item from the closing group stays
		// selected.
		EquipBreakdown.ResetItemData();
		if( GameObject.Find( "SkillSlotShine(Clone)" ) != null )
		{
			Destroy( GameObject.Find( "SkillSlotShine(Clone)" ) );
		}
	}
}
