/*
 * Runs the server selection panel. Start shows a shortcut button for the last-used server, whose
 * sid is read as srv_sid from LoginDataMG; the button is coloured and labelled by that server's
 * state. Start then sorts the shared server list by sid in descending order and builds seven
 * pooled rows in a UIDraggablePanelEx, whose callback fills two server slots per row. Picking a
 * server from a slot or from the shortcut writes its sid to logicSrvInfo.logicServId, broadcasts
 * Refresh_CurrentSrv with that sid and destroys the panel. The back button returns to the login
 * panel.
 */
using UnityEngine;

public class SrvSelect : MonoBehaviour {
	
    public GameObject oftenSrvBtn;  //常用服务器
    public UILabel State;
    public GameObject escBtn;       //返回按钮
    //标签文本
    public UILabel LastLoginLabel;
    public UILabel SelectSrvLabel;
    public UILabel oftenSrvLable;
    public GameObject SrvItemNode;

    private GameObject m_SrvItemPrefab;
    private UIDraggablePanelEx m_DraggablePanel;

    /// <summary>
    /// Each pooled row holds this many slots, found as SrvItemSlot1 and SrvItemSlot2 under the
    /// row's Offset child.
    /// </summary>
    private int c_ItemColumns = 2;
    private int srvSid;
    private Cmd.Balance_Reponse.Server oftenSrv;


	// Use this for initialization
	void Start () {
        LabelTextInit();

        //==常用服务器
        if (LoginDataMG.getValue("srv_sid") == string.Empty)
        {
            oftenSrvBtn.SetActive(false);
        }
        else
        {
            // The shortcut stays hidden unless the stored sid matches a server in the list.
            // int.Parse throws if the stored value is not an integer.
            oftenSrvBtn.SetActive(false);
            string tempID = LoginDataMG.getValue("srv_sid");
            srvSid = int.Parse(tempID);
            oftenSrv = FindfSrvFromSrvSid(srvSid);
            if (oftenSrv != null)
            {

                //0：白名单可见开启中，1：可用，2：已推荐
                switch (oftenSrv.state)
                {
                    case 0:
                        // The NGUI colour tag wraps the server name, and "[-]" closes it.
                        oftenSrvLable.text = "[7e7e7e]" + oftenSrv.name + "[-]";
                        State.text = Localization.instance.Get("ServerState_003");
                        break;
                    case 1:
                        oftenSrvLable.text = "[89E100]" + oftenSrv.name + "[-]";
                        State.text = Localization.instance.Get("ServerState_001");
                        break;
                    // Any state other than 0 or 1 falls to this case, with its own colour tag and
                    // the ServerState_002 text.
                    default:
                        oftenSrvLable.text = "[F74301]" + oftenSrv.name + "[-]";
                        State.text = Localization.instance.Get("ServerState_002");
                        break;
                }
                oftenSrvBtn.SetActive(true);
            }
        }


        UIEventListener.Get(oftenSrvBtn).onClick = this.OnOftenSrvBtnClicked;
        UIEventListener.Get(escBtn).onClick = this.OnEscBtnClicked;


        // Sorts by sid in descending order, so sids 3, 7, 5 are listed as 7, 5, 3.
        Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Sort(sortSrvListById);
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_SrvItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/LoginPanel/SrvItemArea");
        // Seven row objects are created and reused as the list scrolls. The panel calls
        // ScrollItemDataChange to refill a row with the data for a given row index.
        for (int i = 0; i < 7; i++)
        {
            GameObject it = NGUITools.AddChild(SrvItemNode, m_SrvItemPrefab);
            m_DraggablePanel.AddChildGameObject(it);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        UpdateAllItems();
    }
    
    void LabelTextInit()
    {
        LastLoginLabel.text = Localization.instance.Get("prefabs_62_01");
        SelectSrvLabel.text = Localization.instance.Get("prefabs_62_02");
    }
    private int sortSrvListById(Cmd.Balance_Reponse.Server a, Cmd.Balance_Reponse.Server b)
    {
        return -1 * a.sid.CompareTo(b.sid);
    }


    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Data row 2 maps to list indices 4 and 5. With five servers, index 5 is past the end, so
        // slot 2 of that row is hidden.
        int _iStartIndex = iDataIndex * c_ItemColumns;
        for (int i = _iStartIndex; i < (_iStartIndex + c_ItemColumns); ++i)
        {
            GameObject _SlotItem = go.transform.FindChild("Offset").FindChild("SrvItemSlot" + (i - _iStartIndex + 1).ToString()).gameObject;
            if (i < Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Count)
            {
                _SlotItem.SetActive(true);
                _SlotItem.GetComponent<SrvItemSolt>().SetSrvData(Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList[i]);
                _SlotItem.GetComponent<SrvItemSolt>().m_OnSrvItemClickDele = OnSrvItemClick;
            }
            else
            {
                _SlotItem.SetActive(false);
            }
        }
    }

    void UpdateAllItems()
    {
        GameObject _resetPosObj = null;
        // Resets the scroll list under SrvItemNode, passing no object to position on.
        UnityUtility.ResetScrollListView(SrvItemNode, _resetPosObj);

        if (m_DraggablePanel != null)
        {
            // The row count rounds up: five servers give (5 + 1) / 2 = 3 rows, and an empty list
            // gives 0.
            m_DraggablePanel.ItemMaxCount = (Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void OnSrvItemClick(SrvItemSolt slot)
    {
        Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId = slot.currentSrvData.sid;
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Refresh_CurrentSrv, slot.currentSrvData.sid);
        // Destroys the panel directly instead of hiding it through UiFactory as the back button
        // does.
        Destroy(this.gameObject);
    }
    void OnOftenSrvBtnClicked(GameObject obj)
    {
        if (Singleton<DataCenter>.Ins.mGameLoginLogicData != null)
        {
            // srvSid is the value parsed in Start, and the shortcut is only active when that sid
            // matched a server.
            Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId = srvSid;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Refresh_CurrentSrv, srvSid);
            Destroy(this.gameObject);
        }
    }

 

    void OnEscBtnClicked(GameObject obj)
    {

        // Returns to the login panel before hiding this one.
        Singleton<GlobalMG>.Ins.m_LoginControl.GotoLoginUiPanel();
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    /// <summary>
    /// Scans the shared server list in order and returns the first server whose sid matches, or
    /// null if none does. It is static, but it still needs srvList to be loaded.
    /// </summary>
    public static Cmd.Balance_Reponse.Server FindfSrvFromSrvSid(int sid)
    {
        foreach (Cmd.Balance_Reponse.Server tempServer in Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList)
        {
            if (sid == tempServer.sid)
            {
                 return tempServer;
            }
        }
        return null;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
