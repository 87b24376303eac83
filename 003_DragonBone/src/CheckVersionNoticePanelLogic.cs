using UnityEngine;

public class CheckVersionNoticePanelLogic : MonoBehaviour {
	public GameObject ConfirmBtn;
	// Use this for initialization
	void Start () {
		UIEventListener.Get (ConfirmBtn).onClick = OnConfirmBtnClick;
	}

	void OnConfirmBtnClick(GameObject obj){
		string url = PlatformMG.Ins.GetNewVersionUrl ();
		// Without a URL nothing opens, but the notice still closes.
		if (url != string.Empty) {
			Application.OpenURL(url);
		}
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
