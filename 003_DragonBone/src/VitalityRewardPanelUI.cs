/*
 * Fills the four reward rows with the 100, 75, 50 and 25 marks, highest first.
 */
using UnityEngine;

public class VitalityRewardPanelUI : MonoBehaviour {

	public VitalityRewardItemUI[] m_Items;

	void Start ()
	{
		m_Items[0].UpdateData(100);
		m_Items[1].UpdateData(75);
		m_Items[2].UpdateData(50);
		m_Items[3].UpdateData(25);
	}
}
