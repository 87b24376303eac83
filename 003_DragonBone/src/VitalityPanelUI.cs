/*
 * Destroys the vitality panel when QuestSys_QuitVitalityPanel is posted, as a row click does; the
 * handler is removed in OnDestroy.
 */
using UnityEngine;

public class VitalityPanelUI : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		EventMG.SysEvent.AddFunc (SysEventType.QuestSys_QuitVitalityPanel, OnQuitPanel);
	}

	void OnDestroy()
	{
		EventMG.SysEvent.DelFunc (SysEventType.QuestSys_QuitVitalityPanel, OnQuitPanel);
	}

	public void OnQuitPanel(object _Obj)
	{
		Destroy(this.gameObject);
	}
}
