/*
 * Plays a pop each time the object is enabled. First it scales from 0.6 to 1.4 while alpha goes
 * from 0.6 to 1.0. Then a second scale step returns from 1.4 to 1.0, and after half a second more
 * the object deactivates itself. OnDisable resets the timer so the next enable starts over.
 */
using UnityEngine;

public class FinalSkillCDEffect : MonoBehaviour 
{
    float m_fLife = 0;
    bool m_IsStartLife = false;

    ScaleEffectImpl m_ScaleScript;
    AlphaEffectImpl m_AlphaScript;
    void OnEnable()
    {
        transform.localScale = Vector3.one;

        m_ScaleScript = gameObject.AddComponent<ScaleEffectImpl>();
        m_ScaleScript.OnCallBack = OnFinishZoomIn;
        m_ScaleScript.m_fLimity = 0.2f;
        m_ScaleScript.m_bIsReset = true;
        m_ScaleScript.m_NeedShake = false;
        m_ScaleScript.m_StartScale = 0.6f;
        m_ScaleScript.m_EndScale = 1.4f;

        m_AlphaScript = gameObject.AddComponent<AlphaEffectImpl>();
        m_AlphaScript.m_fLimity = 0.2f;
        m_AlphaScript.m_bIsReset = true;
        m_AlphaScript.m_EndAlpha = 1.0f;
        m_AlphaScript.m_StartAlpha = 0.6f;
        
    }

    void OnFinishZoomIn()
    {
        // A fresh ScaleEffectImpl runs the settle step, and m_ScaleScript now refers to it instead
        // of the first one.
        m_ScaleScript = gameObject.AddComponent<ScaleEffectImpl>();
        m_ScaleScript.OnCallBack = OnFinishZoom;
        m_ScaleScript.m_fLimity = 0.1f;
        m_ScaleScript.m_bIsReset = true;
        m_ScaleScript.m_NeedShake = false;
        m_ScaleScript.m_StartScale = 1.4f;
        m_ScaleScript.m_EndScale = 1.0f;
    }

    void OnFinishZoom()
    {
        m_IsStartLife = true;
    }

    void OnDisable()
    {
        m_fLife = 0f;
        m_IsStartLife = false;
    }

    void Update() 
    {
        if (m_IsStartLife == false)
        {
            return;
        }

        m_fLife += Time.deltaTime;
        // The timer starts only after the second scale step reports back, so the 0.5 s hold counts
        // from the end of the animation.
        if (m_fLife > 0.5)
        {
            gameObject.SetActive(false);
        }
    }
}
