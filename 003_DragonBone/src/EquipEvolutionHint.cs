/*
 * Success popup for equipment evolution: Start adds the evolution effect at a fixed offset and
 * sets the localized tip, and clicking BitOb runs the optional _clickdele callback before
 * destroying the popup.
 */
using UnityEngine;
public class EquipEvolutionHint : MonoBehaviour {
	
	public GameObject BitOb;
		
	public ClickableSlotLogic SuccessfulLeft;
	public ClickableSlotLogic SuccessfulRight;
	public UILabel SfulBeforNameLabel;
	public UILabel SfulAttriNameLabel;
	public UILabel SfulValueBeforeLabel;
	public UILabel SfulAttriLabel;
	public UILabel sfulTipsLabel;
	
	
	public System.Action _clickdele;

	void Awake(){
		UIEventListener.Get(BitOb).onClick = OnCloseEvolutionHint;
		SuccessfulRight.IsEnableDrag = false;
	}
	void Start(){
		GameObject effect = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_jinhuachenggong");
		GameObject itemObj = NGUITools.AddChild(gameObject, effect, true);
		itemObj.transform.localPosition = new Vector3(-7,-35,0);
		sfulTipsLabel.text = Localization.instance.Get("prefabs_77_01");
	}
	void OnCloseEvolutionHint(GameObject go){
		// The callback fires before Destroy, while the popup still exists.
		if(_clickdele != null){
			_clickdele();
		}
		Destroy(this.gameObject);
	}
}
