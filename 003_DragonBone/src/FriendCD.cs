/*
 * Counts down the friend challenge cooldown held in DataCenter, using a lazily created component
 * on a GameObject that survives scene loads.
 */
using UnityEngine;

public class FriendCD : MonoBehaviour
{
    private static FriendCD m_Instance = null;

    public static FriendCD Ins
    {
        get
        {
            if (m_Instance == null)
            {
                GameObject go = new GameObject("FriendCD");
                DontDestroyOnLoad(go);
                m_Instance = go.AddComponent<FriendCD>();
            }
            return m_Instance;
        }
    }

    public float FriendChallangeCD
    {
        get
        {
            // Reads 0 and ignores writes while DataCenter or its friend data is missing, so the
            // countdown then does nothing.
            if(Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_FriendData != null)
                return Singleton<DataCenter>.Ins.m_FriendData.m_ChallangeCD;
            return 0;
        }
        set
        {
            if(Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_FriendData != null)
                Singleton<DataCenter>.Ins.m_FriendData.m_ChallangeCD = value;
        }
    }

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Subtracts frame time and clamps at zero: 0.5 with a 0.7 s frame becomes -0.2, then 0.
        if(FriendChallangeCD > 0)
            FriendChallangeCD -= Time.deltaTime;
        if(FriendChallangeCD < 0)
            FriendChallangeCD = 0;
	}

    public void startCD(float cd)
    {
        FriendChallangeCD = cd;
    }
}
