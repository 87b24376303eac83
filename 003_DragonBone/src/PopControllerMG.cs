/*
 * Sends popup requests either to a broadcast event carrying combat event data and two button
 * callbacks, or to on-screen combat text. Combat text objects are kept newest-first, each new one
 * pushing older ones up by 10 units, and only five are kept while older ones are destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopControllerMG : PopBoxController {

	private List<GameObject>				_combatTextList			= new List<GameObject> ();

	public PopControllerMG() {

	}
	
	public static PopControllerMG Initialize() {

		PopControllerMG newController = new PopControllerMG();
		newController.FindRes();
		return newController;
	}
	
	private void FindRes() { 
		
	}


	public void PopMsg(PopGameobjectType type, CombatEventData data, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del) {
		
		switch( type ) {
		case PopGameobjectType.PopWithCombatEventData:	
			Singleton<NotificationMG>.Ins.Broadcast<CombatEventData, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_CombatEventData, data, button1Del, button2Del);		
			break;
		case PopGameobjectType.PopCombatUI:
			// The four object slots must hold a string, two GameObjects and a value castable to
			// int, or the casts throw.
			PopPrefabMsg((string)data.m_FirstObject, (GameObject)data.m_SecondObject, (GameObject)data.m_ThirdObject, (CombatTextType)((int)data.m_ForthObject));					
			break;
		default:
			break;
		}
	}



	#region popup message from Prafab
	private void PopPrefabMsg(string text, GameObject parent, GameObject Prafab, CombatTextType textType) {

		// The passed object itself is reparented, not a copy.
		GameObject MsgTextObj = Prafab;
		MsgTextObj.transform.parent = parent.transform;
		MsgTextObj.transform.localPosition = new Vector3(0f, 10f, 0f);
		MsgTextObj.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
	
		CombatTextUIScript MsgText = MsgTextObj.GetComponent<CombatTextUIScript>();
		MsgText.showCombatText(text,textType);
	
		_combatTextList.Insert(0, MsgTextObj);
		// Starting at 1 skips the entry just inserted, and null entries stay in the list.
		for (int i = 1; i < _combatTextList.Count; i++) {
			if (_combatTextList [i] == null) {
				continue;
			}
			_combatTextList [i].transform.localPosition += new Vector3 (0f, 10f, 0f);
		}
		// With six entries, the one at index 5 is destroyed and removed, leaving five.
		while(_combatTextList.Count > 5) {
			GameObject ob = _combatTextList[_combatTextList.Count-1];
			if (ob != null){
				GameObject.Destroy(ob);
			}
			_combatTextList.RemoveAt(_combatTextList.Count - 1); 
		} 
	}
	#endregion
}
