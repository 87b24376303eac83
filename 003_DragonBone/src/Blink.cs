/*
 * Makes an eye overlay blink. Start loads the eye image and hides it. Update then adds up frame
 * time, and each time the total reaches the current interval it flips between shown and hidden and
 * resets the total. The eye stays shown for m_ShowEyeInterval and stays hidden for a fresh random
 * span between m_fMinInterval and m_fMaxInterval.
 */
using UnityEngine;

public class Blink : MeshObject
{
    public string m_Sheet = null;
    public string m_strEye = null;
    public float m_fMinInterval = 1f;
    public float m_fMaxInterval = 5f;
    private float m_ShowEyeInterval = 0.1f;

    private float m_fEyeRecord = 0;
    private float m_fEyeInterval = 0;
    private bool m_bShow = false;

	void Start () 
    {
        m_bShow = false;
        m_fEyeRecord = 0;
        m_fEyeInterval = Random.Range(m_fMinInterval,m_fMaxInterval);
        ShowFile(m_strEye,m_Sheet);
        SetVisable(false);
	}

    void Update()
    {
        // The frame that reaches the interval does not add its deltaTime. For example, if 3.2 is
        // drawn, the eye shows once the total reaches 3.2, then hides after a further 0.1.
        if (m_fEyeRecord >= m_fEyeInterval)
        {
            if (m_bShow == false)
            {
                m_bShow = true;
                SetVisable(true);

                m_fEyeInterval = m_ShowEyeInterval;
            }
            else
            {
                m_bShow = false;
                SetVisable(false);

                m_fEyeInterval = Random.Range(m_fMinInterval, m_fMaxInterval);
            }

            m_fEyeRecord = 0;
        }
        else
        {
            m_fEyeRecord += Time.deltaTime;
        }
    }

    private void SetVisable(bool bShow)
    {
        if (bShow == true)
        {            
            transform.localPosition = new Vector3(0,0,-2);
        }
        else
        {
            // Hides the eye by moving it far off along y rather than disabling it, so Update keeps
            // running.
            transform.localPosition = new Vector3(0,1500,0);
        }
    }
}
