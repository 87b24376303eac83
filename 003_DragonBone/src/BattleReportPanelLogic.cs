/*
 * Shows a scrolling list of battle reports of one of two report types. The caller passes the list
 * and type through setBattleReportData before Start runs. Start then either builds the scroll view
 * or, with no list, shows Notice. InitScorllView creates a fixed pool of item objects that the
 * draggable panel recycles, calling ScrollItemDataChange to bind a report to an item. Each binding
 * picks a localized sentence by whether the local player attacked and who won. The back button
 * destroys the whole panel.
 */
using UnityEngine;

public class BattleReportPanelLogic : MonoBehaviour 
{
    public GameObject BackBtn;

    public GameObject ReportNode;
    public GameObject Notice;

    public UILabel FightRecordLabel;
    public UILabel NoFightRecordLabel;

    protected GameObject m_ReportItemPrefab;
    protected UIDraggablePanelEx m_DraggablePanel;

    private Cmd.ArenaReport_List m_reportList;
    private BATTLE_REPORT_TYPE m_reportType;

    /// <summary>
    /// Start reads m_reportList, so setBattleReportData must run first. A list that is set but
    /// empty still builds the view with zero items, while a null list only shows Notice.
    /// </summary>
    void Start()
    {
        FightRecordLabel.text = Localization.Localize("prefabs_31_01");
        NoFightRecordLabel.text = Localization.Localize("prefabs_31_02");
        UIEventListener.Get(BackBtn).onClick = OnBackBtnCLick;
        if (m_reportList != null)
        {
            InitScorllView();
        }
        else 
        {
            Notice.SetActive(true);
        }
    }
	
    
	/// <summary>
	/// Six items are created once and the panel reuses them for every data index, so the number of
	/// reports can exceed six.
	/// </summary>
	protected void InitScorllView()
	{
		m_DraggablePanel = this.GetComponentInChildren<UIDraggablePanelEx>();
		m_ReportItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Coliseum/BattleReportItem");
		for (int i = 0; i < 6; ++i)
		{
			GameObject item = NGUITools.AddChild(ReportNode, m_ReportItemPrefab);
			m_DraggablePanel.AddChildGameObject(item);
			m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);			
		}
		UpdateAllItems();
	}
	
    protected void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
	{
		// iDataIndex indexes the full report list; iObjectIndex names the pooled item and is not
		// needed here.
		Cmd.ArenaReport_Data data = m_reportList.list[iDataIndex];
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        // data.time is taken as seconds since the Unix epoch and turned into local time for
        // display.
        startTime = startTime.AddSeconds(data.time).ToLocalTime();
        UILabel TimeLabel = go.GetComponent<BattleReportItemLogic>().TimeLabel;
        if (m_reportType == BATTLE_REPORT_TYPE.COLISEUM_REPORT)
        {
            // The localized template gets data.chgename as {0} and the new rank as {1}. Coliseum
            // rows hide the time label and clear its text.
            string descText = GetReportText(data.attackid, data.result, data.newrank, data.oldrank);
            go.GetComponent<BattleReportItemLogic>().DescLabel.text = string.Format(descText, data.chgename, data.newrank.ToString());
            TimeLabel.gameObject.SetActive(false);
            TimeLabel.text = string.Empty;
        }
        else if (m_reportType == BATTLE_REPORT_TYPE.ARNEA_REPORT)
        {
            string descText = GetArenaReportText(data.attackid, data.result, data.newrank);
            go.GetComponent<BattleReportItemLogic>().DescLabel.text = string.Format(descText, data.chgename, data.newrank.ToString());
            TimeLabel.gameObject.SetActive(true);
            // Hours and minutes are zero-padded to two digits, but month and day are not. Hour 9,
            // minute 5, month 3 and day 7 render as "3/7 09:05" after the year.
            string hour = startTime.Hour < 10 ? ("0" + startTime.Hour) : startTime.Hour.ToString();
            string minute = startTime.Minute < 10 ? ("0" + startTime.Minute) : startTime.Minute.ToString();
            TimeLabel.text = startTime.Year + "/" + startTime.Month + "/" + startTime.Day + " " + hour + ":" + minute;
        }
	}
	
    protected void UpdateAllItems()
    {
        GameObject nodeBg = null;
        m_DraggablePanel.gameObject.SetActive(true);
        UnityUtility.ResetScrollListView(ReportNode, nodeBg);
        
        if (m_DraggablePanel != null)
        {
            // ItemMaxCount bounds the data indices the panel asks for, so it must match the list
            // size before UpdateAllItems rebinds the pooled items.
            m_DraggablePanel.ItemMaxCount = m_reportList.list.Count;
            m_DraggablePanel.UpdateAllItems();
            m_DraggablePanel.ResetPosition();
        }
    }

    /// <summary>
    /// Picks a coliseum sentence from the local player's side. As attacker, result 1 is a win and
    /// gives 001 when the rank changed or 002 when it stayed; any other result gives 003. As
    /// defender, result 0 gives 006 on a rank change and 005 otherwise; any other result gives 004.
    /// </summary>
    private string GetReportText(int AttackId,int result,int rank,int oldRank)
    {
        string reportText = string.Empty;
        if(AttackId==Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
        {
            //自己挑战
            if(result==1)
            {
                //挑战成功
                if (rank != oldRank)
                {
                    reportText = Localization.instance.Get("JueDouZhanBao_001");
                }
                else 
                {
                    reportText = Localization.instance.Get("JueDouZhanBao_002");
                }
            }
            else
            {
                //挑战失败
                reportText = Localization.instance.Get("JueDouZhanBao_003");

            }
        }
        else
        {
            //被挑战
            if(result==0)
            {
                //被挑战方成功
                if (rank != oldRank)
                {
                    reportText = Localization.instance.Get("JueDouZhanBao_006");
                }
                else 
                {
                    reportText = Localization.instance.Get("JueDouZhanBao_005");
                }
            }
            else
            {
                //被挑战方失败
                reportText = Localization.instance.Get("JueDouZhanBao_004");
            }

        }
        return reportText;
    }

    /// <summary>
    /// Arena sentences ignore rank movement. Result 1 gives 001 to the attacking local player and
    /// 003 when the local player was attacked; any other result gives 002 and 004.
    /// </summary>
    private string GetArenaReportText(int AttackId, int result, int score) 
    {
        string reportText = string.Empty;
        if (AttackId == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
        {
            //自己挑战
            if (result == 1)
            {
                //挑战成功
                reportText = Localization.instance.Get("JingJiZhanBao_001");
            }
            else
            {
                //挑战失败
                reportText = Localization.instance.Get("JingJiZhanBao_002");
            }
        }
        else
        {
            //被挑战
            if (result == 1)
            {
                //被挑战方失败
                reportText = Localization.instance.Get("JingJiZhanBao_003");
            }
            else
            {
                //被挑战方成功
                reportText = Localization.instance.Get("JingJiZhanBao_004");
            }
        }
        return reportText;
    }

    void OnBackBtnCLick(GameObject go) 
    { 
       Destroy(this.gameObject);
    }

    /// <summary>
    /// Only stores the data and does not refresh a view already built, so it has to be called
    /// before Start.
    /// </summary>
    public void setBattleReportData(Cmd.ArenaReport_List _infoList, BATTLE_REPORT_TYPE _type)
    {
        m_reportList = _infoList;
        m_reportType = _type;
    }

}
