/*
 * Makes an item cell clickable: a click first notifies m_ObjectSelect with this object and true,
 * then, if SetItemID gave a positive ID, opens the item info popup at a fixed position and plays
 * the click sound.
 */
using ProtoBuf;
using Cmd;
using UnityEngine;

public class PopItemTipBox : MonoBehaviour
{
    //物品选中事件
	public OnGameObjectSelect m_ObjectSelect = null;
	private int m_ItemID = 0; 

	public void SetItemID(int iItemID) {
		m_ItemID = iItemID;
	}

	private void OnSelect(bool bSelect) {
		
		UnityUtility.SetChildObjectVisible(gameObject, "HighlightItemIconBg", bSelect);
	}
	
	public void OnClick() {
		// select event
		if (m_ObjectSelect != null) {
			m_ObjectSelect(gameObject, true);
		}
		
		// show item info
		if (m_ItemID > 0) {
			GameObject objTip = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
			objTip.GetComponent<ItemStaticInfoScript>().SetItemInfo(m_ItemID, 0, null, null, string.Empty, string.Empty);
			objTip.GetComponent<ItemStaticInfoScript>().SetPosition(new Vector3(0f, 270f, 0f));
            UnityUtility.PlayButtonClickSound();
		}
		
	}

    // 按钮选中事件
    public delegate void OnGameObjectSelect(GameObject go, bool bSelect);
}
