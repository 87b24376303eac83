/*
 * Bobs a head image up and down. Start loads it and picks a random amplitude in the offset range
 * and a random phase. Each Update sets y to the amplitude times the sine of a phase that advances
 * about 2.09 rad/s, giving a period near 3 seconds.
 */
using UnityEngine;

public class FloatHead : MeshObject
{
    public string m_Sheet = null;
    public string m_strHead = null;
    public float m_fMinOffset = 2.5f;
    public float m_fMaxOffset = 3f;

    private float m_fOffset = 0;
    private float m_fAngular = 0;
    private float m_fAngularVelocity = 2.09333348274231f;

	void Start () 
    {
        m_fOffset = Random.Range(m_fMinOffset, m_fMaxOffset);
        m_fAngular = Random.Range(0,2 * Mathf.PI);
        ShowFile(m_strHead,m_Sheet);

        this.transform.localPosition = new Vector3(0,this.Height(),-1);
        this.transform.localPosition = new Vector3(0, 0, -1);
	}

    void Update()
    {
        this.transform.localPosition = new Vector3(0, this.Height(), -1);
    }

    private float Height()
    {
        m_fAngular += m_fAngularVelocity * Time.deltaTime;

        return m_fOffset * Mathf.Sin(m_fAngular);
    }
}
