/*
 * Unity component that ticks AIMG every frame and disposes it when its GameObject is destroyed.
 */
using UnityEngine;

public class AIMGHelper : MonoBehaviour {

	void Update ()
    {
        Singleton<AIMG>.Ins.Update();
	}

    void OnDestroy()
    {
        if (Singleton<AIMG>.Ins != null)
        {
            Singleton<AIMG>.Ins.Dispose();
        }
    }
}
