/*
 * Shows the player's friend interaction log in a recycled scroll list. Awake subscribes to
 * Friend_Load_Log_Success and asks FriendController to load the log. The broadcast list arrives in
 * refreshReportData, which builds the scroll view, or shows the Notice node when the list is null.
 * Six item objects are reused, and ScrollItemDataChange fills one with the time and a localized
 * sentence for the entry at the given data index.
 */
using UnityEngine;

using Cmd;

public class FriendReportPanelLogic : BattleReportPanelLogic {
	
	
	private FriendLog_List m_reportList;
	
	void Awake(){
		Singleton<NotificationMG>.Ins.AddListener<FriendLog_List>(AllEvent.Friend_Load_Log_Success,refreshReportData);
		// Subscribing before the load request means the result is caught even if it is broadcast
		// at once.
		Singleton<GlobalMG>.Ins.m_FriendController.LoadFriendLog();
	}
	
	
	// Use this for initialization
	void Start () {
		FightRecordLabel.text = Localization.Localize("prefabs_31_01");
		NoFightRecordLabel.text = Localization.Localize("prefabs_31_02");
		UIEventListener.Get( BackBtn ).onClick = OnBackBtnCLick;
	}
	
	void OnDestroy(){
		// Removing the same handler here keeps a later broadcast from reaching a destroyed panel.
		Singleton<NotificationMG>.Ins.RemoveListener<FriendLog_List>(AllEvent.Friend_Load_Log_Success,refreshReportData);
	}
	
	/// <summary>
	/// 初始化滚动菜单 
	/// </summary>
	protected virtual void InitScorllView()
    {
        m_DraggablePanel = this.GetComponentInChildren<UIDraggablePanelEx>();       
        m_ReportItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Coliseum/BattleReportItem");
        // Only six item objects are created; the draggable panel reuses them for every log entry
        // through the data-update callback.
        for (int i = 0; i < 6; ++i)
        {
            GameObject childItem= NGUITools.AddChild(ReportNode,m_ReportItemPrefab);
			m_DraggablePanel.AddChildGameObject(childItem);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        UpdateAllItems();
		
    }
	protected virtual void ScrollItemDataChange(GameObject go,int iObjectIndex, int iDataIndex)
    {
		// iDataIndex indexes log_list directly, so it must stay below the ItemMaxCount set in
		// UpdateAllItems.
		FriendLog data = m_reportList.log_list[iDataIndex];
		
		string time = UnityUtility.GetSerTimeToLocalTimeStringNotSeconds(data.time);
		UILabel timeLabel = go.GetComponent<BattleReportItemLogic>().TimeLabel;
		timeLabel.text = time;
		
		go.GetComponent<BattleReportItemLogic>().DescLabel.text = GetReportText(data);
	}
	
	protected virtual void UpdateAllItems()
    {
        GameObject go = null;
        m_DraggablePanel.gameObject.SetActive(true);
        UnityUtility.ResetScrollListView(this.ReportNode, go);
        if (m_DraggablePanel != null)
        {
			
			// The item count comes from log_list, so an empty list shows no rows but does not show
			// Notice.
			m_DraggablePanel.ItemMaxCount = m_reportList.log_list.Count;
            m_DraggablePanel.UpdateAllItems(true);
			m_DraggablePanel.ResetPosition();
        }
    }
	
	void OnBackBtnCLick(GameObject go){
		Destroy(gameObject);	
	}
	
	public void setReportData(FriendLog_List _reportList){
		m_reportList = _reportList;
	}
	/// <summary>
	///  设置数据，刷新界面
	/// </summary>
	/// <param name="_reportList">_report list.</param>
	private void refreshReportData(FriendLog_List _reportList){
		
		setReportData(_reportList);
		if(m_reportList != null){
			InitScorllView();
		}
		else{
			Notice.SetActive(true);
		}
	}
	
	/// <summary>
	/// 获取日志文字
	/// </summary>
	/// <returns>The report text.</returns>
	/// <param name="data">Data.</param>
	private string GetReportText(FriendLog data){
		string reportText = string.Empty;
		// Types 1 and 3 pick one text when the player sent the entry (from equals the own id,
		// formatted with to_name) and another when it was received (formatted with from_name).
		// Type 2 also branches on val 0 or 1. Any other type or val returns an empty string.
		switch(data.type){
		case 1:
			if(data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId){
				reportText = string.Format(Localization.instance.Get("Friend_008"),data.to_name);
			}
			else
			{
				reportText = string.Format(Localization.instance.Get("Friend_009"),data.from_name);
			}
			break;
		case 3:
			if(data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId){
				reportText = string.Format(Localization.instance.Get("Friend_015"),data.to_name);
			}
			else
			{
				reportText = string.Format(Localization.instance.Get("Friend_010"),data.from_name);
			}
			break;
		case 2:
			if(data.from == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId){
				if(data.val == 0){
					reportText = string.Format(Localization.instance.Get("Friend_017"),data.to_name);
				}
				else if(data.val == 1){
					reportText = string.Format(Localization.instance.Get("Friend_016"),data.to_name);
				}
			}
			else
			{
				if(data.val == 0){
					reportText = string.Format(Localization.instance.Get("Friend_012"),data.from_name);
				}
				else if(data.val == 1){
					reportText = string.Format(Localization.instance.Get("Friend_011"),data.from_name);
				}
			}
			break;
		}	
		
		return reportText;
	}
	

}
