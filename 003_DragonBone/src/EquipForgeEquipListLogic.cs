/*
 * Sets up six expandable equipment groups with fixed levels (1, 10, 20, 30, 40, 50), localized
 * names, and one shared handler each for clicks and for the start of folding. Clicking a slot that
 * holds an item passes that slot's ExtraData to EquipForgeLogic as the forge config id and moves a
 * single highlight prefab onto the slot. When any group begins folding, the forge panel is cleared
 * and the highlight is removed.
 */
using UnityEngine;

public class EquipForgeEquipListLogic : MonoBehaviour {

	public EquipForgeLogic EquipForge;

	public ExpandableEquipForgeItem EquipExpandItem1;
	public ExpandableEquipForgeItem EquipExpandItem2;
	public ExpandableEquipForgeItem EquipExpandItem3;
	public ExpandableEquipForgeItem EquipExpandItem4;
	public ExpandableEquipForgeItem EquipExpandItem5;
	public ExpandableEquipForgeItem EquipExpandItem6;
	// Use this for initialization
	void Start ()
	{
		// Each group gets one fixed level value here, in steps of ten after the first.
		EquipExpandItem1.EquipLevel = 1;
		EquipExpandItem2.EquipLevel = 10;
		EquipExpandItem3.EquipLevel = 20;
		EquipExpandItem4.EquipLevel = 30;
		EquipExpandItem5.EquipLevel = 40;
		EquipExpandItem6.EquipLevel = 50;
		// All six groups share this handler, so it tells clicks apart only by the slot it
		// receives.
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

		// 等级名
		EquipExpandItem1.NameLabel.text = Localization.instance.Get("EquipmentCreate_001");
		EquipExpandItem2.NameLabel.text = Localization.instance.Get("EquipmentCreate_002");
		EquipExpandItem3.NameLabel.text = Localization.instance.Get("EquipmentCreate_003");
		EquipExpandItem4.NameLabel.text = Localization.instance.Get("EquipmentCreate_004");
		EquipExpandItem5.NameLabel.text = Localization.instance.Get("EquipmentCreate_005");
		EquipExpandItem6.NameLabel.text = Localization.instance.Get("EquipmentCreate_006");
	}

	void OnEquipExpandItemClicked(ClickableSlotLogic slot)
	{
		// An empty slot is ignored, so the forge panel keeps whatever was selected before.
		if (!slot.HasItem())
		{
			return;
		}

		// ExtraData is unboxed straight to int, so it must hold a boxed int or this cast throws.
		int EquipForgeId = (int)slot.ExtraData;
		EquipForge.SetEquipForgeConfigId(EquipForgeId);

		// Unity appends "(Clone)" to instantiated objects. Destroying any existing instance first
		// leaves at most one highlight. GameObject.Find only sees active objects.
		if (GameObject.Find("SkillSlotShine(Clone)") != null) {
			Destroy (GameObject.Find("SkillSlotShine(Clone)"));
		}
		
		GameObject objSlotShine = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/RolePanel/SkillSlotShine") as GameObject;
		// The highlight is parented under the clicked slot so it follows that slot.
		NGUITools.AddChild(slot.gameObject, objSlotShine, true);
	}

	void onGridBeginFoldAnim()
	{
		// Folding hides the selected slot, so the panel is emptied and its forge button disabled.
		EquipForge.ResetData ();
		if (GameObject.Find("SkillSlotShine(Clone)") != null) {
			Destroy (GameObject.Find("SkillSlotShine(Clone)"));
		}
	}

}
