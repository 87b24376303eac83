/*
 * Times one round trip at a time. StartCount resets the running timer and increments the count,
 * Update adds frame time while counting and prints the elapsed milliseconds under "Ping", and
 * StopCount ends the measurement. m_fTotleTime accumulates across all measurements alongside
 * m_iCountTimes.
 */
using UnityEngine;

public class NetDelayCount : BaseMonoMG<NetDelayCount> 
{    
    float m_fCurTime = 0f;
    bool m_bStartCount = false;

    uint m_iCountTimes = 1;
    float m_fTotleTime = 0.001f;

    // Use this for initialization
    void Start () 
    {
        // Keeps this object across scene loads, so a measurement that spans a load continues.
        DontDestroyOnLoad(this);
    }

    public void StartCount()
    {
        m_iCountTimes++;
        m_fCurTime = 0;
        m_bStartCount = true;
    }

    public void StopCount()
    {
        m_fCurTime = 0;
        m_bStartCount = false;
    }

    public void Update()
    {
        if(m_bStartCount)
        {
            m_fCurTime += Time.deltaTime;
            m_fTotleTime += Time.deltaTime;

            // For example, 0.25 s since StartCount prints 250; the value is truncated, not
            // rounded.
            DebugEx.PrintInfo("Ping", "{0}", (int)(m_fCurTime * 1000));
        }
    }
}
