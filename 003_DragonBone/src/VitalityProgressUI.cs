/*
 * Shows the vitality score from QuestSys_UpdateVitalityScore as text and as slider progress.
 */
using UnityEngine;

public class VitalityProgressUI : MonoBehaviour {

	public UILabel m_Label;
	public UISlider m_Slider;

	void Start()
	{
		EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateVitalityScore, UpdateProgress);
	}

	void OnDestroy()
	{
		EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateVitalityScore, UpdateProgress);
	}

	void UpdateProgress(object _Obj)
	{
		m_Label.text =""+(int)_Obj;
		// The score is read out of 100: a score of 75 gives 0.75.
		m_Slider.sliderValue = (int)_Obj/100.0f;
	}
}
