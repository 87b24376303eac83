/*
 * Slides two full-screen cover images over s_fInterval seconds, timed from Start or Reset. When
 * s_bIn is set, the top image moves down and the bottom image moves up by s_fMove from their
 * recorded start positions. Otherwise both images are placed at the top start position plus a
 * shrinking share of s_fMove, and after the interval the object is hidden through UiFactory.
 * Callers set the static fields before the timer runs.
 */
using UnityEngine;

public class SceneCoverScript : MonoBehaviour {

    public static bool s_bIn = false;
    public static float s_fInterval;
    public static float s_fMove;
    float m_fRecord = 0;
	GameObject m_TopNode = null;
	GameObject m_BottomNode = null;
	float m_fTopYValue = 0.0f;
	float m_fBottomYValue = 0.0f;
	public static SceneCoverScript s_Instance = null;
		// Use this for initialization
	void Start () {
		s_Instance = null;
		m_TopNode = this.transform.Find("TopImage").gameObject;
		m_BottomNode = this.transform.Find("BottomImage").gameObject;
		
		m_TopNode.transform.localScale = new Vector3(Screen.width, Screen.height, 1);
		m_BottomNode.transform.localScale = new Vector3(Screen.width, Screen.height, 1);		

		m_fRecord = 0;
		m_fTopYValue = Screen.height;
		m_fBottomYValue = -Screen.height;
		SetNodeYValue(m_TopNode, m_fTopYValue);
		SetNodeYValue(m_BottomNode, m_fBottomYValue);	
	}
	
	void OnDestroy()
	{
		s_Instance = null;
	}
	
	/// <summary>
	/// Restarts the timer and takes the images' current positions as the new start points, so the
	/// next slide continues from where the images stand now.
	/// </summary>
	public void Reset()
	{
		m_fRecord = 0;
		m_fTopYValue = m_TopNode.transform.localPosition.y;
		m_fBottomYValue = m_BottomNode.transform.localPosition.y;
	}
	
	private void SetNodeYValue(GameObject node, float fYalue)
	{
		UnityEngine.Vector3 vPos = node.transform.localPosition;
		vPos.y = fYalue;
		node.transform.localPosition = vPos;		
	}
	
	
	// Update is called once per frame
	void Update () {
		m_fRecord += Time.deltaTime;
		if (s_bIn) {
			if (m_fRecord <= s_fInterval) {
				// Worked example: with s_fInterval 0.5 and s_fMove 800, after 0.25 s percent is
				// 0.5. The top image then sits 400 below its start and the bottom image 400 above
				// its start.
				float percent = UnityEngine.Mathf.Clamp((m_fRecord) / s_fInterval, 0, 1);
				float TopYValue = m_fTopYValue - percent * s_fMove;
				SetNodeYValue(m_TopNode, TopYValue);
				float BottomYValue = m_fBottomYValue + percent * s_fMove;
				SetNodeYValue(m_BottomNode, BottomYValue);
			} 
		}else {
			if(m_fRecord <= s_fInterval)
			{
				float percent = 1.0f - UnityEngine.Mathf.Clamp((m_fRecord) / s_fInterval, 0, 1);
				float TopYValue = m_fTopYValue + percent * s_fMove;
				SetNodeYValue(m_TopNode, TopYValue);
				SetNodeYValue(m_BottomNode, TopYValue);				
			}else {
				UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
			}
		}
	}
}
