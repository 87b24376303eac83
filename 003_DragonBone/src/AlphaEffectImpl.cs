/*
 * Fades every UIWidget under a target object between two alpha values, using a per-frame state
 * machine. It waits m_fCoolTime seconds if that is set, ramps linearly, then applies the end
 * alpha, fires OnCallBack and removes this component. InitData sets the step and the speed, so it
 * has to run before Update does any work.
 */
using UnityEngine;

public class AlphaEffectImpl : MonoBehaviour
{
	public enum Step
	{
		None,
		Cool,
		Alpha,
		Stop
	}
	public GameObject m_Obj;
	public CallBack OnCallBack;
	public float m_fCoolTime;
	public float m_fLimity = 0.2f;
	public float m_EndAlpha;
	private float m_fCurAlpha;
	private float m_fRecord = 0;
	public float m_StartAlpha = 1;
	public bool m_bIsReset = true;
	private float m_fSpeed = 1000;
	
	private Step m_Step;
	// Use this for initialization
	void Start () 
	{
		InitData();
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateStep();
	}
	
	public virtual void InitData()
	{
		m_fRecord = 0;
		m_Step = Step.Cool;
		if(m_fCoolTime <= 0)
		{
			m_Step = Step.Alpha;
		}
		
		if(m_Obj == null)
		{
			m_Obj = this.gameObject;
		}
		
		if(m_bIsReset)
		{
			m_fCurAlpha = m_StartAlpha;
			SetAlpha(m_StartAlpha);
		}
		// Alpha per second, chosen so the ramp takes m_fLimity seconds; for example, 0 to 1 with
		// the default 0.2 gives 5 per second.
		m_fSpeed = (m_EndAlpha - m_StartAlpha) / m_fLimity;
		
	}
	
	public virtual void UpdateStep()
	{
		switch(m_Step)
		{
		
		case Step.Cool :
			Cool();
			break;
		case Step.Alpha :
			Alpha();
			break;
		case Step.Stop :
			Stop();
			break;
		}
	}
	
	private void Cool()
	{
		m_fRecord += Time.deltaTime;
		if(m_fRecord > m_fCoolTime)
		{
			m_fRecord = 0;
			m_Step = Step.Alpha;
		}
	}
	
	private void Alpha()
	{
		
		m_fCurAlpha += m_fSpeed * Time.deltaTime;
		// The ramp ends only on reaching 1 or 0, and Stop then snaps to m_EndAlpha.
		if(m_fCurAlpha >= 1)
		{
			m_Step = Step.Stop;
			m_fCurAlpha = 1;
		}
		else if(m_fCurAlpha <= 0)
		{
			m_Step = Step.Stop;
			m_fCurAlpha = 0;
		}
		SetAlpha(m_fCurAlpha);
		
	}
	
	private void Stop()
	{
		SetAlpha(m_EndAlpha);
		if(OnCallBack != null)
		{
			OnCallBack();
		}
		// Only this component is destroyed, so the effect runs once and the target object stays.
		Destroy(this);
	}
	
	private void SetAlpha(float fAlpha)
	{
		UIWidget ww = null;
		// Only active objects under m_Obj are visited, and every widget found there gets the
		// value.
		Component[] coms = m_Obj.GetComponentsInChildren<Component>(false);
		foreach(Component item in coms)
		{
			ww = item.GetComponent<UIWidget>();
			if(ww == null)
			{
				continue;
			}
			
			ww.alpha = fAlpha;
		}
	}
}
