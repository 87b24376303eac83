/*
 * Replaces the text of the UILabel on the same GameObject with a fixed line of cut-scene subtitle
 * text, one public parameterless method per line. The numbering groups lines into passages:
 * ShowText3, ShowText31 and ShowText32 are successive lines of one passage. ExecuteInEditMode lets
 * the component run in the editor as well as in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CutSceneSubTitle : MonoBehaviour {
	public int curTitle;

	public void ShowText1(){
		// Every method except ShowText11 logs the same "called" message. The log therefore shows
		// how many lines were shown, but not which ones.
		Debug.Log ("called");
		// Requires a UILabel on this GameObject. Without one, GetComponent returns null and
		// setting text throws.
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "布兰纪二一三年";
	}	
	public void ShowText11(){
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "灾祸之子阿卡斯率魔军远征布兰大陆。";
	}

	public void ShowText2(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "布兰大陆国王布兰六世带领近卫军殊死抵抗";
	}	
	public void ShowText21(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "十万近卫军艰难抵挡住第一批魔军，并成功击溃阿卡斯的魔军。";
	}

	public void ShowText3(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "阿卡斯的溃败惊动了红龙女皇伊芙利特";
	}	
	public void ShowText31(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "她化为人形，参与圣战";
	}
	public void ShowText32(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "以蛮横的力量残忍地杀死了国王布兰六世。";
	}

	public void ShowText4(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "为了守护布兰大陆";
	}	
	public void ShowText41(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "大魔导师霍克兰迪不惜以生命为代价释放禁咒";
	}	
	public void ShowText42(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "终将魔龙驱逐至大陆之外的无尽之塔。";
	}


	public void ShowText5(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "一百年后";
	}	
	public void ShowText51(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "红龙女皇的封印即将解除，退守北方雪原的魔族再次苏醒。";
	}

	public void ShowText6(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "一位无名的勇者在北方大陆找到了那座高耸云端的巨塔——无尽之塔。";
	}
	public void ShowText61(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "而这位勇者正是大剑豪墨菲斯之徒";

	}
	public void ShowText62(){
		Debug.Log ("called");
		UILabel myLabel = gameObject.GetComponent<UILabel> ();
		myLabel.text = "同时也是第一次圣战战死的布兰六世之子…";
	}

		
}
