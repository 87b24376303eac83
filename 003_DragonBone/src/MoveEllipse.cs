/*
 * Moves its GameObject around an ellipse with semi-axes m_A and m_B centred on its starting local
 * position. It makes m_MovePingTimes full loops in m_TimeLimity seconds, then puts the object back
 * and removes itself. A time limit above 1000 makes the loop run until the component is removed
 * some other way.
 */
using UnityEngine;

public class MoveEllipse : MonoBehaviour
{
    public float m_A = 10f;
    public float m_B = 10f;
    public int m_MovePingTimes = 2;
    public float m_TimeLimity = 0.25f;
    
    float m_TimeRecord;

    float m_AngularVelocity;
    float m_AngularVelocityAcc;
    Vector3 m_InitPos;
    Vector3 m_OriginPos;
    // Use this for initialization
    void Start() {

        m_TimeRecord = 0;
        m_AngularVelocity = 0;
        // Despite its name, m_AngularVelocity is used as the angle, and this value is its constant
        // rate. Two loops in 0.25 seconds gives 4π/0.25, about 50.3 radians per second.
        m_AngularVelocityAcc = 2 * UnityEngine.Mathf.PI * m_MovePingTimes / m_TimeLimity;

        m_InitPos = this.gameObject.transform.localPosition;
        m_OriginPos = m_InitPos;
        // The object starts at the angle-0 point of the ellipse (cos 0 = 1), so the first frame
        // does not jump.
        m_OriginPos.x += m_A;

        this.gameObject.transform.localPosition = m_OriginPos;
    }
    // Update is called once per frame
    void Update() {

        m_AngularVelocity += m_AngularVelocityAcc * Time.deltaTime;

        float _xPos = m_A * UnityEngine.Mathf.Cos(m_AngularVelocity);
        float _yPos = m_B * UnityEngine.Mathf.Sin(m_AngularVelocity);

        m_OriginPos = m_InitPos;
        m_OriginPos.x += _xPos;
        m_OriginPos.y += _yPos;

        this.gameObject.transform.localPosition = m_OriginPos;

        if (m_TimeLimity > 1000) return;
        m_TimeRecord += Time.deltaTime;
        if (m_TimeRecord >= m_TimeLimity)
        {
            this.gameObject.transform.localPosition = m_InitPos;
            GameObject.Destroy(this);
        }
    }
}
