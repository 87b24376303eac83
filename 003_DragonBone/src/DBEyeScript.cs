using UnityEngine;

/// <summary>
/// Sits on a skeleton's "eye" bone and makes it blink: the eye sprite is hidden for a moment
/// every few seconds.
/// </summary>
public class DBEyeScript : MonoBehaviour
{
	private const float c_BlinkLength = 0.15f;
	private const float c_MinOpenTime = 2.0f;
	private const float c_MaxOpenTime = 5.0f;

	private float m_fNextChange;
	private bool m_bClosed;

	void Start()
	{
		m_fNextChange = Time.time + Random.Range(c_MinOpenTime, c_MaxOpenTime);
	}

	void Update()
	{
		if (Time.time < m_fNextChange)
		{
			return;
		}
		// The renderer is added after this component, so it is looked up when needed.
		SpriteRenderer eye = GetComponent<SpriteRenderer>();
		m_bClosed = !m_bClosed;
		if (eye != null)
		{
			eye.enabled = !m_bClosed;
		}
		m_fNextChange = Time.time + (m_bClosed ? c_BlinkLength : Random.Range(c_MinOpenTime, c_MaxOpenTime));
	}
}
