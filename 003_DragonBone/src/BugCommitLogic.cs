/*
 * Runs the bug-report box: Start wires the send and cancel buttons and finds the open settings
 * panel; both buttons turn that panel's back button on again, and cancel also closes this box with
 * a switch-out effect.
 */
using UnityEngine;

public class BugCommitLogic : MonoBehaviour
{	
	public GameObject SendBtn;
	public GameObject Cancelbtn;
	public UIInput BugMessage;

    private SetPanelLogic SetLogic;
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(SendBtn).onClick = OnSendBtnClick;
        UIEventListener.Get(Cancelbtn).onClick = OnCancelbtnClick;
        // Finds the settings panel by its instantiated clone name, so this box must open while
        // that panel exists; otherwise Find returns null and GetComponent throws.
        SetLogic = GameObject.Find("SetPanel(Clone)").GetComponent<SetPanelLogic>();
	}
	
	void OnSendBtnClick(GameObject obj)
	{       
        SetLogic.BacktBtn.SetActive(true);

    }

    private void OnCancelbtnClick(GameObject obj)
    {        
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
        SetLogic.BacktBtn.SetActive(true);        
    }

	// Update is called once per frame
	void Update ()
	{
	}
}
