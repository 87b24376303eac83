/*
 * Logging smoke test: one Info line on Start, then each frame Info, Warn, Error and Fatal with
 * m_iNum, which PrintInfo's argument increments afterwards.
 */
using UnityEngine;

public class TestDebug : MonoBehaviour 
{
	int m_iNum = 0;
	void Start () 
    {
        DebugEx.Info("Hello,World Begin!");
	}
	void Update () 
    {
        DebugEx.Info("Hello,World! {0}",m_iNum);
        DebugEx.Warn("Hello,World! {0}", m_iNum);
        DebugEx.Error("Hello,World! {0}", m_iNum);
        DebugEx.Fatal("Hello,World! {0}", m_iNum);
        DebugEx.PrintInfo("Test", "TestInfo is {0}", m_iNum += 1);
    }
}
