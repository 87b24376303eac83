/*
 * Produces a damped spring displacement over a fixed time window, used to give a moving UI element
 * a short tail wobble. Start must be called first, since it sets the running flag, the starting
 * velocity and the damping magnitude. Each Update call integrates with Time.deltaTime and returns
 * the current offset. Once m_fTimeLimity has elapsed, it zeroes its state and stops.
 */
using UnityEngine;

//尾部震颤：带衰减的弹性位移
public class Elasticity
{
    public float m_fOriginVelocity;     //初始速度
    float m_fTime;                      //计时器
    float m_fDistance;                  //当前位移
    float m_fVelocity;                  //当前速度
    float m_fElasticAccelarate;         //弹性加速度
    float m_fAttenuationAccelarate;     //衰减加速度
    public bool m_bRun = true;
    public float m_fOriginDir = 1f;
    public float m_fTimeLimity = 0.2f;  //震颤时间
    public float m_fElasticParam = -1000f;  //弹性系数

    public void Start()
    {
        m_fTime = 0f;
        m_bRun = true;
        m_fVelocity = m_fOriginVelocity;
        // The damping size is chosen so it alone would cancel the starting velocity within the
        // time limit. For example, 100 over 0.2 seconds gives 500.
        m_fAttenuationAccelarate = m_fOriginVelocity / m_fTimeLimity;
    }

    public void Stop()
    {
        m_bRun = false;
    }

    public float Update()
    {
        if (!m_bRun)
        {
            return m_fDistance;
        }

        // The negative elastic parameter makes this a restoring force. A displacement of 0.1 with
        // -1000 gives an acceleration of -100.
        m_fElasticAccelarate = m_fElasticParam * m_fDistance;

        //衰减加速度始终与速度方向相反
        float _fRatio = m_fVelocity / m_fAttenuationAccelarate;
        if (_fRatio > 0f)
        {
            m_fAttenuationAccelarate *= -1f;
        }

        // Velocity is updated before distance, so the new velocity moves the element in the same
        // frame.
        m_fVelocity += (m_fElasticAccelarate + m_fAttenuationAccelarate) * Time.deltaTime;
        m_fDistance += m_fVelocity * Time.deltaTime;

        m_fTime += Time.deltaTime;
        if (m_fTime >= m_fTimeLimity)
        {
            Stop();
            m_fTime = 0f;
            m_fDistance = 0f;
            m_fVelocity = 0f;
            m_fElasticAccelarate = 0f;
            m_fAttenuationAccelarate = 0f;
        }

        return m_fDistance;
    }
}
