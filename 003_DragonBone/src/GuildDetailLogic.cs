/*
 * Runs the guild detail screen: on Start it finds its UI nodes, builds pooled rows for three
 * scrolling lists (join requests, members, daily log) and then asks the server for the guild
 * record and member list. Replies come back through the public OnReceive and Update methods, which
 * store data in m_GuildData, m_GuildMembers and m_GuildLogs and refresh the draggable panels. Each
 * panel calls back into a row-filler method with a data index, so these lists must stay in step
 * with each panel's ItemMaxCount. Tab checkboxes switch the right-hand panel in OnActivate, and
 * Update tracks focus on the notice input to show or hide its background and the save button.
 * Guild log paging is a request and reply pair, guarded by m_bWaitGuildLog, that loads ten server
 * entries at a time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;
using Net;

public class GuildDetailLogic : MonoBehaviour 
{
	/// <summary>
	/// Static handle to the live screen. Start sets it and OnDestroy clears it, so it is null
	/// whenever no instance exists.
	/// </summary>
	public static GuildDetailLogic s_Instance=null;
	/// <summary>
	/// Guild record shown in the header and activity panel. Either OnReceiveGuildData overload sets
	/// it, and UpdateShow does nothing while it is still null.
	/// </summary>
	public Cmd.Guild_Response m_GuildData = null;
	GameObject m_LeftTopNode;
	GameObject m_LeftBottomNode;
	GameObject m_RightTopNode;
	GameObject m_ActivityNode;
	GameObject m_CheckNode;
	GameObject m_MemberNode;
	GameObject m_GuildMemberViewNode;	
	UIDraggablePanelEx m_GuildMemberDraggablePanel;
	GameObject m_DailyRecordItem;
	GameObject m_DailyRecordNode;
	GameObject m_DailyRecordViewNode;	
	UIDraggablePanelEx m_DailyRecordDraggablePanel;
	GameObject m_SaveChatButton;
	GameObject m_RightBottomNode;
	GameObject m_ChatTextInputNode;
	/// <summary>
	/// Right-hand panel currently shown. OnActivate hides it before it shows the newly chosen one.
	/// </summary>
	GameObject m_LastChildNode = null;

	/// <summary>
	/// Label colour of the notice input, captured in Start and restored whenever the input loses
	/// focus or a notice is sent.
	/// </summary>
	Color m_ChatLabelTextColor;
	/// <summary>
	/// Mirrors whether the input's Background child is visible. Update flips it as focus enters or
	/// leaves the input.
	/// </summary>
	bool m_ChatTextBackgroundVisible=false;

	/// <summary>
	/// Time before which another notice send is ignored. Each accepted send sets it one second
	/// ahead, so at most one notice goes out per second.
	/// </summary>
	float m_fLastSendChatTextTime;

	GameObject m_GuildCheckViewNode;
	UIDraggablePanelEx m_GuildCheckDraggablePanel;
 	/// <summary>
 	/// Becomes true once a log reply is null or holds fewer than ten entries. After that, opening
 	/// the DailyRecord tab asks for no more pages.
 	/// </summary>
 	bool m_GuildLogLoadEnd = false;
	/// <summary>
	/// True while a log request is outstanding, so repeated row fills cannot send duplicate
	/// requests.
	/// </summary>
	bool m_bWaitGuildLog = false;
	/// <summary>
	/// Number of server log entries received so far, used as the paging index of the next request.
	/// </summary>
	int m_GuildLogServerCount = 0;

	/// <summary>
	/// Item config keys for the four activity slots, matched by position to the children Item0 to
	/// Item3. A zero leaves that slot's icon as it is.
	/// </summary>
	int[] m_ActivityItemIcon = new int[] { 120604004, 0, 0, 120601001 };

	/// <summary>
	/// Member rows, indexed directly by the member panel's data index. A full load sorts them by
	/// GuildMemberCompare.
	/// </summary>
	List<GuildMemberData> m_GuildMembers = new List<GuildMemberData>();
	/// <summary>
	/// Display rows of the log. One server entry can become several rows when its text wraps (see
	/// AddGuildLog).
	/// </summary>
	List<GuildLog_Response> m_GuildLogs = new List<GuildLog_Response>();

	/// <summary>
	/// Finds every node and builds every panel before the two requests at the end, because the
	/// reply handlers write straight into these fields.
	/// </summary>
	void Start ()
	{
		s_Instance = this;

		GameObject BackButton = null;
		UnityUtility.FindChildTraversing(this.gameObject.transform , "BackButton" , ref BackButton);
		UIEventListener.Get(BackButton).onClick = OnBackBtnClicked;
		
		m_LeftTopNode = transform.Find("LeftTopNode").gameObject;	
		m_LeftBottomNode = transform.Find("LeftBottomNode").gameObject;
		
		m_ChatTextInputNode = m_LeftBottomNode.transform.Find("ChatTextInput").gameObject;
		UILabel inputLabel = m_ChatTextInputNode.GetComponentInChildren<UILabel>();
		m_ChatLabelTextColor = inputLabel.color;
		UnityUtility.SetChildObjectVisible(m_ChatTextInputNode, "Background", m_ChatTextBackgroundVisible);
		// The notice input can only take focus when the player has EditNotice power, since its
		// collider is disabled otherwise.
		BoxCollider boxCollider = m_ChatTextInputNode.GetComponent<BoxCollider>();
		if(boxCollider != null)
		{
			boxCollider.enabled = Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.EditNotice);
		}

		m_RightTopNode = transform.Find("RightTopNode").gameObject;
		m_ActivityNode = m_RightTopNode.transform.Find("ActivityNode").gameObject;
		m_CheckNode = m_RightTopNode.transform.Find("CheckNode").gameObject;
		// The join-request list is built only for players with MemberApproval. Without it,
		// m_GuildCheckDraggablePanel stays null and the Check tab is hidden further down.
		if(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.MemberApproval))
		{
			Singleton<DataCenter>.Ins.m_GuildData.LoadGuildApplyDataFromSrv();
			UnityUtility.FindChildTraversing(m_CheckNode.transform , "ApplyItemNode" , ref m_GuildCheckViewNode);
			m_GuildCheckDraggablePanel = m_GuildCheckViewNode.transform.parent.GetComponent<UIDraggablePanelEx>();
			GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildApplyItemArea");
			// Five pooled rows that the panel recycles while scrolling. GuildCheckItemDataChange
			// fills each one for its current data index.
			for(int i=0;i<5;++i)
			{
				 GameObject childNode= NGUITools.AddChild(m_GuildCheckViewNode,prefab,true);
				 m_GuildCheckDraggablePanel.AddChildGameObject(childNode);
			}
			m_GuildCheckDraggablePanel.SetItemDataUpdate(GuildCheckItemDataChange);
		}

		m_MemberNode = m_RightTopNode.transform.Find("MemberNode").gameObject;
		UnityUtility.FindChildTraversing(m_MemberNode.transform , "MemberItemNode" , ref m_GuildMemberViewNode);
		m_GuildMemberDraggablePanel = m_GuildMemberViewNode.transform.parent.GetComponent<UIDraggablePanelEx>();
		{
			GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildMemberItem");
			// Eleven pooled member rows, recycled the same way and filled by
			// GuildMemberItemDataChange.
			for(int i=0;i<11;++i)
			{
				GameObject childNode= NGUITools.AddChild(m_GuildMemberViewNode,prefab,true);
				m_GuildMemberDraggablePanel.AddChildGameObject(childNode);
			}
			m_GuildMemberDraggablePanel.SetItemDataUpdate(GuildMemberItemDataChange);
		}
		
		m_DailyRecordNode = m_RightTopNode.transform.Find("DailyRecordNode").gameObject;
		UnityUtility.FindChildTraversing(m_DailyRecordNode.transform , "DailyRecordItemNode" , ref m_DailyRecordViewNode);
		m_DailyRecordDraggablePanel = m_DailyRecordViewNode.transform.parent.GetComponent<UIDraggablePanelEx>();
		// The log row prefab is kept in a field because AddGuildLog uses its text label to measure
		// how log text wraps.
		m_DailyRecordItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/GuildDailyRecordItem");
		for(int i=0;i<11;++i)
		{
			GameObject childNode= NGUITools.AddChild(m_DailyRecordViewNode,m_DailyRecordItem,true);
			m_DailyRecordDraggablePanel.AddChildGameObject(childNode);
		}
		m_DailyRecordDraggablePanel.SetItemDataUpdate(DailyRecordItemDataChange);

		// Wires the four activity slots. Their children must be named Item0 to Item3, since
		// OnActivateNodeChildClick branches on those names.
		for(int i=0;i<4;++i)
		{
			string chidNodeName = "Item"+i.ToString();
			GameObject oneNode = m_ActivityNode.transform.Find(chidNodeName).gameObject;
			if(m_ActivityItemIcon[i] != 0)
			{
				ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_ActivityItemIcon[i]);
				UnityUtility.SetChildObjectImage(oneNode,"ItemIcon",config.IconAtlas,config.IconName,Vector2.zero);
			}
			UIEventListener.Get(oneNode).onClick = OnActivateNodeChildClick;
		}

		// These panels start hidden and OnActivate shows the one whose tab is checked. The daily
		// record node is not hidden here.
		m_ActivityNode.SetActive(false);	
		m_CheckNode.SetActive(false);		
		m_MemberNode.SetActive(false);	

		m_RightBottomNode = transform.Find("RightBottomNode").gameObject;
		m_SaveChatButton = m_RightBottomNode.transform.Find("SaveButton").gameObject;
		m_SaveChatButton.SetActive(false);
		UIEventListener.Get(m_SaveChatButton ).onClick = OnSendChatTextToServer;
		GameObject ExitButton = m_RightBottomNode.transform.Find("ExitButton").gameObject;
		// The exit and dissolve buttons are shown by separate powers but share one handler, which
		// decides between exit and disband from DismissGuild power.
		ExitButton.SetActive(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.QuitGuild)==true);
		UIEventListener.Get(ExitButton ).onClick = OnExitGuildButtonClick;
		GameObject DissovleButton = m_RightBottomNode.transform.Find("DissolveButton").gameObject;
		DissovleButton.SetActive(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.DismissGuild)==true);
		UIEventListener.Get(DissovleButton ).onClick = OnExitGuildButtonClick;
		GameObject OtherGuildButton = m_RightBottomNode.transform.Find("OtherGuildButton").gameObject;
		UIEventListener.Get(OtherGuildButton ).onClick = OnOtherGuildButtonClick;
		GameObject GuildChatButton = m_RightBottomNode.transform.Find("GuildChatButton").gameObject;
		UIEventListener.Get(GuildChatButton).onClick = OnGuildChatButtonClick;

		GameObject HideNode = transform.Find("CheckGroupNode").gameObject;
		GameObject check = HideNode.transform.Find("Check").gameObject;
		// Hides the Check tab for players who cannot approve members, matching the skipped list
		// setup above.
		check.SetActive(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.MemberApproval));

		m_fLastSendChatTextTime = Time.time;

		// The guild record reply comes back to OnReceiveGuildData(GuildList), which fills the
		// header.
		Singleton<DataCenter>.Ins.m_GuildData.LoadGuildListData(Singleton<DataCenter>.Ins.m_GuildData.GetGuildID(),1,OnReceiveGuildData);
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_GUILDMEMBER, null);
	}

	/// <summary>
	/// Panel callback for a join-request row. It reads the shared apply list at iDataIndex and
	/// rebinds both buttons each time, because rows are reused for different applicants.
	/// </summary>
	void GuildCheckItemDataChange(GameObject go , int iObjectIndex , int iDataIndex )
	{
		GuildApplyData data = Singleton<DataCenter>.Ins.m_GuildData.m_GuildApplyDatas[iDataIndex];
		UnityUtility.SetChildObjectValue(go,"PlayerText",data.username);
		DateTime time =  UnityUtility.ConvertIntDateTime(data.applytime);
		UnityUtility.SetChildObjectValue(go,"ApplyTime",time.ToLongTimeString());
		GameObject agreeBtn = null;
		UnityUtility.FindChildTraversing(go.transform , "AgreeBtn" , ref agreeBtn);
		UIEventListener.Get(agreeBtn).onClick = OnAgreeBtnClicked;
		GameObject ignoreBtn = null;
		UnityUtility.FindChildTraversing(go.transform , "IgnoreBtn" , ref ignoreBtn);
		UIEventListener.Get(ignoreBtn).onClick = OnIgnoreBtnClicked;
	}
	public void OnIgnoreBtnClicked(GameObject obj)
	{
		// The clicked button's parent is the row, and the panel maps that row back to its current
		// data index.
		GameObject node = obj.transform.parent.gameObject;
		int DataIdx = m_GuildCheckDraggablePanel.GetDataIndexFromChild(node);
		SendGuildReviewRequest(DataIdx,false);
	}
	/// <summary>
	/// Sends deal 1 to agree or 2 to ignore. The uid is read before RemoveApplyUID because removing
	/// the entry shifts later indices. The list refreshes at once without waiting for a server
	/// reply.
	/// </summary>
	void SendGuildReviewRequest(int iDataIndex,bool bAgree)
	{
		GuildReview_Request request = new GuildReview_Request();
		request.uid = Singleton<DataCenter>.Ins.m_GuildData.m_GuildApplyDatas[iDataIndex].uid;
		request.deal = bAgree?1:2;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GUILD_REVIEW, request);
		Singleton<DataCenter>.Ins.m_GuildData.RemoveApplyUID(request.uid);
		UpdateCheckAllItems();
	}

	void OnExitGuildButtonClick(GameObject obj)
	{   
		// Uses one of two alert message ids depending on DismissGuild power. Confirming the alert
		// calls OnSendExitGuildToServer.
		int type = Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.DismissGuild)? 210000071 : 210000063;
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, 
			new CombatEventData(type), OnSendExitGuildToServer);
	}
	/// <summary>
	/// Sends disband for holders of DismissGuild power and exit for everyone else, then closes this
	/// screen in either case without waiting for a reply.
	/// </summary>
	void OnSendExitGuildToServer()
	{
	    if(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.DismissGuild))
		{
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_DISBAND_GUILD, null);
		}
		else
		{
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXIT_GUILD, null);
		}
		UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
	}
	public void OnAgreeBtnClicked(GameObject obj)
	{
		GameObject node = obj.transform.parent.gameObject;
		int DataIdx = m_GuildCheckDraggablePanel.GetDataIndexFromChild(node);
		SendGuildReviewRequest(DataIdx,true);
	}
	public void OnGuildChatButtonClick(GameObject obj)
	{
		// Opens the chat panel and, if its logic component is found, presets it to the guild
		// channel.
		GameObject JiuGuanPanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.None);
		ChatPanelProLogic logic = JiuGuanPanelObj.GetComponentInChildren<ChatPanelProLogic>();
		if(logic!=null)
			logic.SetDefaultTag(TalkLocalType.Talk_Local_Guild, 0,string.Empty);
	}

	/// <summary>
	/// Resets the scroll first, then sets the row count from the shared apply list, so rows are
	/// refilled from the top.
	/// </summary>
	public void UpdateCheckAllItems()
	{	
		m_GuildCheckDraggablePanel.ResetPosition();

		m_GuildCheckDraggablePanel.ItemMaxCount = Singleton<DataCenter>.Ins.m_GuildData.m_GuildApplyDatas.Count;
		m_GuildCheckDraggablePanel.UpdateAllItems(true);	
	}

	/// <summary>
	/// Panel callback for a log row. An index past the loaded rows is the extra row
	/// OnReceiveGuildLogsData adds while more pages remain. Scrolling it into view requests the
	/// next page and leaves it blank. For example, with 10 rows loaded and a count of 11, row 10
	/// triggers a request for idx 10.
	/// </summary>
	void DailyRecordItemDataChange( GameObject go , int iObjectIndex , int iDataIndex )
	{
		GuildLog_Response log = null;
		if (iDataIndex >= m_GuildLogs.Count) {
			LoadGuildLogData();
		} else {
			log = m_GuildLogs [iDataIndex];
		}

		if (log != null)
		{
			// Continuation rows made by AddGuildLog have updatetime 0, so only the first row of a
			// wrapped entry shows a date. The date is year-month-day, zero-padded and in brackets.
			if(log.updatetime > 0)
			{
				DateTime time =  UnityUtility.ConvertIntDateTime(log.updatetime);
				UnityUtility.SetChildObjectValue(go,"TimeText","["+string.Format("{0:D2}-{1:D2}-{2:D2}]",time.Year,time.Month,time.Day));
			}
			else
			{
				UnityUtility.SetChildObjectValue(go,"TimeText",string.Empty);
			}
			UnityUtility.SetChildObjectValue(go,"DailyRecordText",log.guildlog);
		}
		else
		{
			UnityUtility.SetChildObjectValue(go,"TimeText",string.Empty);
			UnityUtility.SetChildObjectValue(go,"DailyRecordText",string.Empty);
		}	
	}

	/// <summary>
	/// Colours the name, post and contribution with the post's colour. The highlight is cleared on
	/// every fill because rows are recycled, and the select callback routes clicks to
	/// OnMemberItemSelect.
	/// </summary>
	void GuildMemberItemDataChange(GameObject go , int iObjectIndex , int iDataIndex )
	{
		GuildMemberData data = m_GuildMembers[iDataIndex];
		Color color = Singleton<DataCenter>.Ins.m_GuildData.GetPostTextColor(data.guildpost);
		UnityUtility.SetChildObjectValue(go , "MemberNameText" , data.username , color);
		UnityUtility.SetChildObjectValue(go , "PostText" , Singleton<DataCenter>.Ins.m_GuildData.GetPostNameLocalicationString(data.guildpost) , color);
		UnityUtility.SetChildObjectValue(go , "ContributionText" , data.contribution.ToString() , color);
		UnityUtility.SetChildObjectVisible(go , "HighlightItemIconBg" , false);
		PopItemTipBox pop = go.GetComponent<PopItemTipBox>();
		if(pop != null)
			pop.m_ObjectSelect = OnMemberItemSelect;
	}

	/// <summary>
	/// Sets the row count before ResetPosition so the panel lays out the current list size.
	/// </summary>
	public void UpdateMemberAllItems()
	{
		m_GuildMemberDraggablePanel.ItemMaxCount = m_GuildMembers.Count;
		m_GuildMemberDraggablePanel.ResetPosition();
		m_GuildMemberDraggablePanel.UpdateAllItems(true);	
	}

	void OnDestroy()
	{
		s_Instance=null;
	}

	void Update()
	{
		// Shows the input background as soon as the input becomes NGUI's selected object.
		if(!m_ChatTextBackgroundVisible)
		{
			if(m_ChatTextInputNode.gameObject == UICamera.selectedObject)
			{
				m_ChatTextBackgroundVisible=true;
				UnityUtility.SetChildObjectVisible(m_ChatTextInputNode, "Background", m_ChatTextBackgroundVisible);
			}
		}
		else
		{
			// When focus leaves the input, restores the label colour and hides the background.
			if(m_ChatTextInputNode.gameObject != UICamera.selectedObject)
			{
				UILabel inputLabel = m_ChatTextInputNode.GetComponentInChildren<UILabel>();
				inputLabel.color = m_ChatLabelTextColor;
				m_ChatTextBackgroundVisible=false;
				UnityUtility.SetChildObjectVisible(m_ChatTextInputNode, "Background", m_ChatTextBackgroundVisible);
			}

		}
		// The save button appears only for editors whose text differs from the current notice.
		// Because && binds before ||, text that is just a single '|' or equal to the notice counts
		// as empty.
		if(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.EditNotice))
		{
			UILabel inputLabel = m_ChatTextInputNode.GetComponentInChildren<UILabel>();
			int guildNoticeLength = inputLabel.text.Length;
			if(guildNoticeLength == 1 && inputLabel.text[0] == '|' || inputLabel.text == m_GuildData.notice)
				guildNoticeLength = 0;
			m_SaveChatButton.SetActive(guildNoticeLength > 0);
		}
	}

	/// <summary>
	/// Adds the change to the player's own member row and the shared total. A negative change also
	/// counts as spent, so -30 raises ConsumeContribution by 30 and lowers Contribution by 30. The
	/// member list is refreshed but not re-sorted.
	/// </summary>
	public void ChangeSelfContribution(int iContribution)
	{
		for(int i=0;i<m_GuildMembers.Count;++i)
		{
			if(m_GuildMembers[i].uid == UnityUtility.GetUserID())
			{
				 m_GuildMembers[i].contribution += iContribution;
				 break;
			}
		}
		if(iContribution < 0)
		{
			Singleton<DataCenter>.Ins.m_GuildData.ConsumeContribution += iContribution *(-1);
		}
		Singleton<DataCenter>.Ins.m_GuildData.Contribution = Singleton<DataCenter>.Ins.m_GuildData.Contribution + iContribution;
		m_GuildMemberDraggablePanel.UpdateAllItems(true);
	}

	/// <summary>
	/// Fills the header from m_GuildData. The member count is shown as memnum over the level's
	/// member limit, and the activity panel is refreshed too.
	/// </summary>
	public void UpdateShow()
	{
		if (m_GuildData == null)
			return;

		UnityUtility.SetChildObjectValue(m_LeftTopNode,"GuildNameText",m_GuildData.guildname);
		UnityUtility.SetChildObjectValue(m_LeftTopNode,"GuildLevelValue",m_GuildData.guildlv.ToString());
		UnityUtility.SetChildObjectValue(m_LeftTopNode,"GuildRankValue",m_GuildData.guildrank.ToString());
		int MemberLimit = Singleton<DataCenter>.Ins.m_GuildData.GetMemberLimit(m_GuildData.guildlv);
		UnityUtility.SetChildObjectValue(m_LeftTopNode,"GuildCountValue",m_GuildData.memnum.ToString()+"/"+MemberLimit.ToString());
		UnityUtility.SetChildObjectValue(m_ChatTextInputNode , "ContentText" ,m_GuildData.notice);
		UnityUtility.SetChildObjectValue(m_LeftTopNode,"ContributeValue",Singleton<DataCenter>.Ins.m_GuildData.Contribution.ToString());
		ShowGuildActivity();
	}

	public void OnReceiveGuildData(GuildList data)
	{
		// Takes the first guild in the reply and ignores an empty list.
		if (data.list.Count > 0)
		{
			m_GuildData = data.list[0];
			UpdateShow();
		}
	}
	
	public void OnReceiveGuildData(Cmd.Guild_Response data)
	{
		m_GuildData = data;
		UpdateShow();
	}

	/// <summary>
	/// The focus look is reset before the throttle check, so the input resets even when a send is
	/// rejected. The notice is sent only if it changed, and it is stored locally so Update hides
	/// the save button.
	/// </summary>
	void OnSendChatTextToServer(GameObject obj)
	{
		UILabel inputLabel = m_ChatTextInputNode.GetComponentInChildren<UILabel>();
		inputLabel.color = m_ChatLabelTextColor;
		m_ChatTextBackgroundVisible=false;
		UnityUtility.SetChildObjectVisible(m_ChatTextInputNode, "Background", m_ChatTextBackgroundVisible);
		if(m_fLastSendChatTextTime >= Time.time)
		{
			return;
		}
		m_fLastSendChatTextTime = Time.time + 1.0f;
		if(inputLabel.text != m_GuildData.notice)
		{
			GuildNotice_Request request = new GuildNotice_Request();
			request.notice = inputLabel.text;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GUILD_NOTICE, request);
			m_GuildData.notice = inputLabel.text;
		}
	}

	/// <summary>
	/// Comparison for List.Sort: a higher post sort value comes first, then higher contribution.
	/// Ties return 0, so equal members may end up in any order.
	/// </summary>
	static int GuildMemberCompare(GuildMemberData a,GuildMemberData b)
	{
		int iGuildAValue = GuildDataCenter.GetGuildPostSortValue(a.guildpost);
		int iGuildBValue = GuildDataCenter.GetGuildPostSortValue(b.guildpost);
		if(iGuildAValue > iGuildBValue)
			return -1;
		if(iGuildAValue < iGuildBValue)
			return 1;

		if(a.contribution > b.contribution)
			return -1;

		if(a.contribution < b.contribution)
			return 1;

		return 0;
	}

	public void OnReceiveGuildNoticeData(Cmd.GuildMemberData gd)
	{
		// A uid of 0 is ignored. A new member is appended without sorting, and memnum is recounted
		// from the list so the header matches the rows.
		if(gd.uid != 0)
		{
			m_GuildMembers.Add(gd);
			int MemberLimit = Singleton<DataCenter>.Ins.m_GuildData.GetMemberLimit(m_GuildData.guildlv);
			m_GuildData.memnum = m_GuildMembers.Count;
			UnityUtility.SetChildObjectValue(m_LeftTopNode,"GuildCountValue",m_GuildData.memnum.ToString()+"/"+MemberLimit.ToString());
			UpdateMemberAllItems();
		}
	}

	/// <summary>
	/// Replaces the whole member list with the reply, then sorts it by post and contribution.
	/// </summary>
	public void OnReceiveGuildMemberData(Cmd.GuildMemberList rd)
	{
		m_GuildMembers.Clear();
		for (int i=0; i<rd.list.Count; ++i)
		{
			m_GuildMembers.Add(rd.list[i]);
		}
		m_GuildMembers.Sort(GuildMemberCompare);
		UpdateMemberAllItems();
	}

	public void OnReceiveGuildEnergyData(Cmd.Energy_Response rd)
	{
		Singleton<DataCenter>.Ins.m_GuildData.EnergyTime = rd.energytime;
		// Broadcasts the difference between the server's energy and the local amount. For example,
		// 120 on the server against 100 held broadcasts 20.
		int add =  rd.energynum - Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, add);
	}

	void OnClickAwardEnergy()
	{
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GUILD_ENERGY, null);
	}

	void OnActivateNodeChildClick(GameObject go)
	{
		// Item0 offers the energy claim only if more than a day has passed since EnergyTime,
		// confirming with the level's UnionEnergy amount. Otherwise a plain notice alert is shown.
		if(go.name == "Item0")
		{
		    if(UnityUtility.IsOverOneDay(Singleton<DataCenter>.Ins.m_GuildData.EnergyTime) == true)
			{
				UnionMainConfig config = Singleton<DataCenter>.Ins.m_GuildData.GetUnionConfigFromLevel(m_GuildData.guildlv);
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, 
					new CombatEventData(210000059,config.UnionEnergy.ToString(),false,false), OnClickAwardEnergy);
			}
			else
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, 
					new CombatEventData(210100071));
			}
		}
		else if(go.name == "Item1")
		{
			UiFactory.Ins.ShowModalUI(UiPrefabName.GuildStorePanel , false , UIEffectType.PopOut);
		}
		else if(go.name == "Item2")
		{
			UiFactory.Ins.ShowModalUI(UiPrefabName.GuildInstancePanel , false , UIEffectType.PopOut);
		}
		else if(go.name == "Item3")
		{

		}
	}	
	void OnOtherGuildButtonClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRankingPanel , false , UIEffectType.SwitchIn);

	}
	void OnBackBtnClicked(GameObject obj)
	{
		UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
	}

	/// <summary>
	/// Checkbox change callback, which ignores uncheck events. The first checked checkbox under
	/// CheckGroupNode picks the panel by its name, and the DailyRecord panel starts log loading
	/// until paging has ended.
	/// </summary>
	void OnActivate(bool bCheck)
	{
		if(bCheck == false)
			return;
		GameObject nodeContent = transform.Find("CheckGroupNode").gameObject;			
		UICheckbox[] allCheckbox = nodeContent.GetComponentsInChildren<UICheckbox>();	
		string OpenNodeName = string.Empty;		
		for(int i=0;i<allCheckbox.Length;++i)
		{
			if(allCheckbox[i].isChecked)
			{
				OpenNodeName = allCheckbox[i].name;
				break;
			}
		}

		if(m_LastChildNode!=null)
			m_LastChildNode.SetActive(false);

		if(OpenNodeName=="Activity")
		{
			m_LastChildNode = m_ActivityNode;
		} 
		else if(OpenNodeName=="Check")
		{
			m_LastChildNode = m_CheckNode;
		}
		else if(OpenNodeName=="Member")
		{
			m_LastChildNode = m_MemberNode;
		}
		else if(OpenNodeName=="DailyRecord")
		{
			m_LastChildNode = m_DailyRecordNode;
			if(!m_GuildLogLoadEnd)
			{
				LoadGuildLogData();
			}
		}
		
		m_LastChildNode.SetActive(true);	
	}

	void ShowGuildActivity()
	{
		// The level is shown with a suffix appended. The progress bar is clamped to 0..1, so 50 of
		// 200 experience gives 0.25.
		UnityUtility.SetChildObjectValue(m_ActivityNode,"GuildLevelValue",m_GuildData.guildlv.ToString()+"级");	
		UnionMainConfig config = Singleton<DataCenter>.Ins.m_GuildData.GetUnionConfigFromLevel(m_GuildData.guildlv);
		if(config!=null)
			UnityUtility.SetChildObjectImage(m_ActivityNode,"ItemIcon",config.UnionIconAtlas,config.UnionIconName,new Vector2(70.0f,70.0f));
		GameObject ProgressBarObj = m_ActivityNode.transform.Find("ExperienceProgressBar").gameObject;	
		UISlider ProgressBarScript = ProgressBarObj.GetComponent<UISlider>();
		ProgressBarScript.sliderValue = Mathf.Clamp01((float)m_GuildData.guildexp/(float)config.UnionExp);
		UnityUtility.SetChildObjectValue(ProgressBarObj , "SliderLabel" ,m_GuildData.guildexp.ToString() +"/"+ config.UnionExp.ToString()); 

		GameObject UpgradeButtonObj = m_ActivityNode.transform.Find("UpgradeButton").gameObject;	
		// Only players with UpgradeGuild power see the upgrade button, and only for them is its
		// enabled state computed.
		UpgradeButtonObj.SetActive(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.UpgradeGuild));
		UIEventListener.Get(UpgradeButtonObj).onClick = OnUpgradeButtonClick;
		if(Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.UpgradeGuild))
		{
			UpdateUpGradeButton();
		}

		GameObject PresentButtonObj =     m_ActivityNode.transform.Find("PresentButton").gameObject;	
		UIEventListener.Get(PresentButtonObj).onClick = PresentButtonClick;
	}

	/// <summary>
	/// The button is enabled only when experience meets the level's UnionExp and the level is below
	/// GuildMaxLevel. Its background turns gray when disabled.
	/// </summary>
	void UpdateUpGradeButton()
	{
		GameObject UpgradeButtonObj = m_ActivityNode.transform.Find("UpgradeButton").gameObject;
		UIButton UpgradeButtonScript = UpgradeButtonObj.GetComponent<UIButton>();
		UnionMainConfig config = Singleton<DataCenter>.Ins.m_GuildData.GetUnionConfigFromLevel(m_GuildData.guildlv);
		UpgradeButtonScript.isEnabled = (m_GuildData.guildexp >= config.UnionExp);
		if(UpgradeButtonScript.isEnabled == true)
			UpgradeButtonScript.isEnabled = (m_GuildData.guildlv<Singleton<DataCenter>.Ins.m_GuildData.GuildMaxLevel);
		
		Transform Background = UpgradeButtonObj.transform.Find("Background");
		if(Background != null)
		{
			UISprite BackgroundSprite = Background.GetComponent<UISprite>();
			BackgroundSprite.color = UpgradeButtonScript.isEnabled?Color.white:Color.gray;
		}
	}

	/// <summary>
	/// Selecting another member's row opens the power panel and passes that member through a static
	/// field. Selecting the player's own row does nothing, and deselecting closes any open power
	/// panel.
	/// </summary>
	void OnMemberItemSelect( GameObject obj , bool bSelect )
	{
		if(bSelect == true)
		{
			int DataIdx = m_GuildMemberDraggablePanel.GetDataIndexFromChild(obj);
			if(m_GuildMembers[DataIdx].uid != UnityUtility.GetUserID())
			{
				UiFactory.Ins.ShowUI(UiPrefabName.GuildPowerPanel, true,false,UIEffectType.None , true);
				GuildPowerLogic.s_DestGuildMemberData = m_GuildMembers[DataIdx];
			}
		}
		else
		{
			if(GuildPowerLogic.s_Instance != null)
				GuildPowerLogic.s_Instance.UnShow();
		}
	}

	public void RemoveGuildMember(int uid)
	{
		// Removes entries whose uid matches, then refreshes the member rows.
		for(int i=0;i<m_GuildMembers.Count;++i)
		{
			if(m_GuildMembers[i].uid == uid)
			{					
				m_GuildMembers.RemoveAt(i);
			}
		}		
		UpdateMemberAllItems();
	}

	public void UpdateGuildMember(Cmd.GuildMemberData md)
	{
		// Copies post and contribution into the entry with the matching uid. The list is not
		// re-sorted, so the order can drift from GuildMemberCompare until the next full load.
		for(int i=0;i<m_GuildMembers.Count;++i)
		{
			if(m_GuildMembers[i].uid == md.uid)
			{
				m_GuildMembers[i].guildpost = md.guildpost;
				m_GuildMembers[i].contribution = md.contribution;
			}
		}		
		UpdateMemberAllItems();
	}

	void SendUpgradeToServer()
	{
		// Sends the upgrade request and recomputes the button from the current local data.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_GUILD, null);
		UpdateUpGradeButton();
	}


	void OnUpgradeButtonClick(GameObject obj)
	{
		UnionMainConfig config = Singleton<DataCenter>.Ins.m_GuildData.GetUnionConfigFromLevel(m_GuildData.guildlv);
		// The confirmation alert shows the experience needed for the current level, and confirming
		// calls SendUpgradeToServer.
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, 
			new CombatEventData(210000069,config.UnionExp.ToString(),false,false), SendUpgradeToServer);
	}

	void PresentButtonClick(GameObject obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.GuildPresentPanel, true, UIEffectType.PopOut);
	}

	public void LoadGuildLogData()
	{
		if (!m_bWaitGuildLog) {
			Cmd.GuildLog_Request request = new Cmd.GuildLog_Request ();
			// The index is the number of server entries received, not the local row count,
			// because AddGuildLog splits a wrapped entry into several rows.
			request.idx = m_GuildLogServerCount;
			// Page size of ten. OnReceiveGuildLogsData treats a shorter reply as the last page.
			request.num = 10;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv (NetProtocol.CP_LOAD_GUILDLOG, request);
			m_bWaitGuildLog = true;
		}
	}

	/// <summary>
	/// Measures wrapping with the prefab's own label, giving it a width of 360 if it has none. An
	/// entry that fits one line is stored as it is. Otherwise each wrapped line becomes its own
	/// row, and only the first keeps the timestamp.
	/// </summary>
	void AddGuildLog(GuildLog_Response log)
	{
		GameObject go = m_DailyRecordItem.transform.FindChild("DailyRecordText").gameObject;
		UILabel dialogLabel = go.GetComponent<UILabel>();
		if( 0 == dialogLabel.lineWidth)
		{
			dialogLabel.lineWidth = 360;
		}
		dialogLabel.text = log.guildlog;
		string[] sArray=dialogLabel.processedText.Split(new char[]{'\n'});
		if(sArray.Length==1)
		{
			m_GuildLogs.Add(log);
			return;
		}
		for(int i=0;i<sArray.Length;++i)    
		{
			GuildLog_Response sub = new GuildLog_Response();
			sub.updatetime = i == 0?log.updatetime : 0;
			sub.guildlog = sArray[i];
			m_GuildLogs.Add(sub);
		}
	}

	/// <summary>
	/// Clears the wait flag first so the next request can go out. A null reply ends paging.
	/// Otherwise the rows are appended, the server count grows by the entries received, and one
	/// extra row is added while a full page of ten arrived. For example, ten entries wrapping into
	/// 13 rows give a count of 14. The previous start index is restored so the list does not jump
	/// back to the top.
	/// </summary>
	public void OnReceiveGuildLogsData(Cmd.GuildLogList reponse_data)
	{
		m_bWaitGuildLog = false;
		if (reponse_data == null) {
			m_GuildLogLoadEnd = true;
			return;
		}
		for (int i = 0; i < reponse_data.list.Count; ++i) {
			AddGuildLog (reponse_data.list [i]);
		}
		m_GuildLogServerCount += reponse_data.list.Count;
		int count = m_GuildLogs.Count;
		if (reponse_data.list.Count < 10) {
			m_GuildLogLoadEnd = true;
		} else {
			count++;
		}
		int startIndex = m_DailyRecordDraggablePanel.CalcStartIndex ();
		m_DailyRecordDraggablePanel.ItemMaxCount = count;
		m_DailyRecordDraggablePanel.ResetPosition ();
		if (startIndex > 0) {
			m_DailyRecordDraggablePanel.EnsureVisible (startIndex);
		}
		m_DailyRecordDraggablePanel.UpdateAllItems (true);
	}
}
