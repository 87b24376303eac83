/*
 * Animates an object's local scale, relative to its scale at start, through Cool, Scale, optional
 * Shake and Stop steps driven by Update. InitData captures the origin scale and the speed. The
 * Scale step overshoots by growing for the shake time too, and Shake pulls back at the same speed.
 * Stop snaps to the exact end scale, calls OnCallBack and removes this component.
 */
using UnityEngine;

public class ScaleEffectImpl : MonoBehaviour
{
    public enum Step
    {
        None = 0,
        Cool = 1,
        Scale = 2,
        Shake = 3,
        Stop = 4,
    }

    public GameObject m_Obj;
    public CallBack OnCallBack;
    public float m_fCoolTime;
    private Vector3 m_OriginScale;
    private float m_fRecord;
    private Step m_Step;
    public float m_fLimity = 0.15f;
    public float m_ShakeLimity = 0.03f;
    public float m_StartScale = 0.05f;
    public float m_EndScale = 1f;
    public bool m_bIsReset = true;
    private float m_fSpeed = 1000f;
    public bool m_NeedShake = true;

    private void Start()
    {
        InitData();
    }

    private void Update()
    {
        UpdateStep();
    }

    public virtual void InitData()
    {
        m_fRecord = 0f;
        m_Step = Step.Cool;
        if (m_Obj == null)
        {
            m_Obj = gameObject;
        }
        m_OriginScale = m_Obj.transform.localScale;
        if (m_bIsReset)
        {
            m_Obj.transform.localScale = m_OriginScale * m_StartScale;
        }
        // Speed is computed before the shake time is added to m_fLimity. With start 0.01, end 1
        // and the default 0.15, speed is 6.6 origin scales per second. With shaking, Scale then
        // runs about 0.18s and reaches about 1.2, and Shake's 0.03s brings it back near 1.
        m_fSpeed = (m_EndScale - m_StartScale) / m_fLimity;
        m_fLimity += m_NeedShake ? m_ShakeLimity : 0f;
    }

    public virtual void UpdateStep()
    {
        switch (m_Step)
        {
            case Step.Cool:
                Cool();
                break;
            case Step.Scale:
                Scale();
                break;
            case Step.Shake:
                Shake();
                break;
            case Step.Stop:
                Stop();
                break;
        }
    }

    private void Cool()
    {
        m_fRecord += Time.deltaTime;
        if (m_fRecord > m_fCoolTime)
        {
            m_fRecord = 0f;
            m_Step = Step.Scale;
        }
    }

    private void Scale()
    {
        m_Obj.transform.localScale += m_OriginScale * m_fSpeed * Time.deltaTime;
        m_fRecord += Time.deltaTime;
        if (m_fRecord > m_fLimity || m_Obj == null)
        {
            if (m_NeedShake)
            {
                m_fRecord = 0f;
                m_Step = Step.Shake;
            }
            else
            {
                m_Step = Step.Stop;
            }
        }
    }

    private void Shake()
    {
        m_Obj.transform.localScale += -1f * m_OriginScale * m_fSpeed * Time.deltaTime;
        m_fRecord += Time.deltaTime;
        if (m_fRecord > m_ShakeLimity || m_Obj == null)
        {
            m_Step = Step.Stop;
        }
    }

    private void Stop()
    {
        // Frame timing leaves the scale slightly off, so it is set exactly before finishing.
        m_Obj.transform.localScale = m_OriginScale * m_EndScale;
        if (OnCallBack != null)
        {
            OnCallBack();
        }
        // Only this component is destroyed; the object stays.
        Destroy(this);
    }
}
