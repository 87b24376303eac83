/*
 * Scales the start size of each listed particle system by a factor whenever ResetArea is called.
 */
using UnityEngine;

public class WarningAreaEffectLogic : MonoBehaviour {

    public ParticleSystem[] ResetParticleSystemList;

	void Start () {

	}

    void test()
    {
        ResetArea(1.5f);
    }

    public void ResetArea(float scale)
    {
        for (int i = 0; i < ResetParticleSystemList.Length;i++)
        {
            // Multiplying compounds across calls: two calls with 1.5 give 2.25 times the original
            // size.
            ResetParticleSystemList[i].startSize *= scale;
        }
    }

	void Update () {
	
	}
}
