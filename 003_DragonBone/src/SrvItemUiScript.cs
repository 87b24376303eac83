/*
 * Builds the server list and reports the chosen server. Start sizes the list to the login data's
 * server count and clones one row per server. A row selection sends that server's id as the chosen
 * logic server.
 */
using UnityEngine;

public class SrvItemUiScript : MonoBehaviour 
{
    //用于存储模板索引的对象
    public GameObject DefaultTemplate;
    //整个列表的个数
    public int NumberOfSlots;
	//一列的个数
	public int TableNumber;
	private UITable _table;
	
	void Awake()
	{
		// Awake runs before Start, so the table is ready when the rows are built.
		_table = GetComponent<UITable>();
	}
	
	void initializeAllItems() 
	{
        if (DefaultTemplate == null)
        {
            return;
        }

		for (int i = 0; i < NumberOfSlots; ++i)
        {
            GameObject gameObj = NGUITools.AddChild(gameObject, DefaultTemplate, true);
            // Each row's index equals its position in srvList, which OnSelectionChange relies on.
            gameObj.GetComponent<SrvItemSolt>().index = i;
            gameObj.name = i.ToString();
        }
		// Lays the new rows out in the table.
		_table.Reposition();
	}
	
	// Use this for initialization
	void Start () 
	{
		NumberOfSlots = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Count;
		initializeAllItems();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    #region 服务器列表选择
    public void OnSelectionChange(GameObject itemGo)
    {
        // Expects a row that carries a SrvItemSolt; the id is stored before LogicSrvSelectSend is
        // called.
        int slotIndex = itemGo.GetComponent<SrvItemSolt>().index;
        Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId = Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList[slotIndex].sid;
        Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvSelectSend(Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId);
    }
    #endregion
}
