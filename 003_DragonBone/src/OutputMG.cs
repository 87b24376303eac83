/*
 * Debug toggle: ChangeMG flips m_OpenOutput and returns the new state, creating a "TestNet" object
 * with a TestFunc component when turning on and destroying the first object found by that name
 * when turning off.
 */
using UnityEngine;

public class OutputMG : BaseMonoMG<OutputMG>
{
    bool m_OpenOutput = false;
	
	public bool ChangeMG()
    {
        m_OpenOutput = !m_OpenOutput;
        if (m_OpenOutput)
        {
            OpenTest();
        }
        else
        {
            CloseTest();
        }
        return m_OpenOutput;
    }
    public void OpenTest()
    {
        GameObject TestGameObject = new GameObject("TestNet");
        TestGameObject.AddComponent<TestFunc>();
    }

    public void CloseTest()
    {
        GameObject NetObj = GameObject.Find("TestNet");
		if (null != NetObj)
		{
			Object.Destroy(NetObj);
		}
    }
}
