/*
 * Builds the training camp panel. Start instantiates six training item slots from one prefab under
 * ItemLayer and keeps their logic components, and the close button destroys the panel.
 */
using System;
using UnityEngine;

public class NewbieTrainingCampLogic : MonoBehaviour
{
    /// <summary>
    /// close
    /// </summary>
    public GameObject closeBtn;
    /// <summary>
    /// item layer
    /// </summary>
    public GameObject ItemLayer;
    /// <summary>
    /// newBieTrainingItem vec //6 
    /// </summary>
    NewbieTrainingItemLogic[] m_NewbieTrainingLogics = new NewbieTrainingItemLogic[6];



	// Use this for initialization
	void Awake ()
    {
		
	}

    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;

        GameObject m_UIObjectPrefab = null;
        m_UIObjectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/NewbieTrainingCamp/NewbieTrainingItem");

        for (int i = 0; i < 6; i++)
        {
            GameObject m = NGUITools.AddChild(ItemLayer, m_UIObjectPrefab);
            m_NewbieTrainingLogics[i] = m.GetComponent<NewbieTrainingItemLogic>();
        }
    }

    void InitData()
    {

    }

    void OnLoadNewbieTrainingDataFromSrv(object _Data)
    {
        // Only the error code is read: a non-zero code is logged, and success does nothing
        // further.
        ushort errorCode = (UInt16)EventData.First(_Data);
        if (errorCode != 0)
        {
            Debug.Log("Load NewbieTrainingData From Srv return error: " + errorCode.ToString());
            return;
        }
    }

    void StartTrainging(int TaniningIndex)
    {

    }

    void OnCloseBtnClick(GameObject obj)
    {
        Destroy(gameObject);
    }
	
    // Update is called once per frame
    void Update()
    {
	    
    }
}
