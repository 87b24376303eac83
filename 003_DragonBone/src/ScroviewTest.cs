/*
 * Builds one child from DefaultTemplate for each entry in the shared srvTable, passes each child
 * its slot count and index, then repositions the grid.
 */
using UnityEngine;

public class ScroviewTest : MonoBehaviour {

    public GameObject DefaultTemplate;
    public int ItemNum;
    // Use this for initialization
    void Start()
    {

        // Returns without building anything if the template or the login data is missing.
        if (DefaultTemplate == null)
        {
            return;
        }

        if (Singleton<DataCenter>.Ins.mGameLoginLogicData == null)
        {
            return;
        }
        for (int i = 0; i < Singleton<DataCenter>.Ins.mGameLoginLogicData.srvTable.Length; i++)
        {

            GameObject obj = NGUITools.AddChild(this.gameObject, DefaultTemplate);
            // The template must contain a child named ItemGrid that has a SrvItemUiScript. Each
            // copy gets srvTable[i] as its slot count and i as its table number, and is named
            // after that index.
            obj.transform.FindChild("ItemGrid").GetComponent<SrvItemUiScript>().NumberOfSlots = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvTable[i];
            obj.transform.FindChild("ItemGrid").GetComponent<SrvItemUiScript>().TableNumber = i;
            obj.name = i.ToString();

        }
        GetComponent<UIGrid>().Reposition();
    }


    // Update is called once per frame
    void Update()
    {
	
	}
}
