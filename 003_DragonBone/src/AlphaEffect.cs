/*
 * Sets the fade direction before the shared fade runs: FadeIn goes from alpha 0 to 1, and FadeOut
 * from 1 to 0.
 */
using UnityEngine;

public class AlphaEffect : AlphaEffectImpl
{
	public enum Style
	{
		FadeIn,
		FadeOut
	}
	public Style m_Style;
	
	// Use this for initialization
	void Start () 
	{
		InitData();
	}
	
	public override void InitData()
	{
		if(m_Style == Style.FadeIn)
		{
			m_StartAlpha = 0;
			m_EndAlpha = 1;
		}
		else
		{
			m_StartAlpha = 1;
			m_EndAlpha = 0;
		}
		base.InitData();
	}
}
