/*
 * Runs the chat message panel: it shows the stored history of one channel (world, public, guild or
 * private) as HTML, switches channels through checkboxes, and sends typed messages to the server.
 * Channel state sits in _currentSelectedTag, and every change goes through
 * UpdateMsgListBySelectedTag, which redraws the history and then calls refreshMsgSubmitBtn to swap
 * the input and submit button. OnSubmitMsg checks the channel's rules and sends a request. The
 * local sender's message is added to the record only later, when a success notification arrives.
 * The item-link fields carry state from OnShowBagItem through OnSubmitMsg to those success
 * handlers, which clear them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Net;
using Cmd;
using ChatProtocol;

public class ChatMsgListLogic : DataUpdatePanel
{

	public UIScrollBar ScrollBar;
	public NGUIHTML HtmlNgui;
	public UILabel HornNumLabel;

	public GameObject MsgSubmitWithHornBtn;
	public GameObject MsgSubmitBtn;

	public GameObject ShowItemBtn;

	public UIInput MsgInput;
	public UIInput MsgInputPrivate;

	public UILabel PrivateChatNameLabel;
	
	public UICheckbox WorldTag;
	public UICheckbox PrivateTag;
	public UICheckbox GuildTag;
	public UICheckbox PublicTag;
	
	/// <summary>
	/// Target of private chat. 0 means no contact has been chosen, and OnSubmitMsg then refuses to
	/// send a private message.
	/// </summary>
	int _currentSelectedUID = 0;
	/// <summary>
	/// Talk_Local_None is the private channel throughout this class. Public is shown first unless
	/// SetDefaultTag changes it before Start.
	/// </summary>
	TalkLocalType _currentSelectedTag = TalkLocalType.Talk_Local_Public;
	
	/// <summary>
	/// Readable item text placed in the input box by OnShowBagItem. OnSubmitMsg looks for it in the
	/// message to swap in the encoded form.
	/// </summary>
	string _tempItemText = string.Empty;
	/// <summary>
	/// Holds the encoded item string until OnSubmitMsg overwrites it with the final outgoing
	/// message, which the success handlers then store in the record.
	/// </summary>
	string _tempItemEncodedStr = string.Empty;

	// Use this for initialization
	void Start ()
	{	
		// Both buttons share one handler, which picks the protocol from the selected channel
		// rather than from the button pressed.
		UIEventListener.Get(MsgSubmitWithHornBtn).onClick = OnSubmitMsg;
		UIEventListener.Get(MsgSubmitBtn).onClick = OnSubmitMsg;

		UIEventListener.Get(ShowItemBtn).onClick = OnShowItemBtnClicked;

		
		// Every listener added here must be removed with the same handler in OnDestroy.
		Singleton<NotificationMG>.Ins.AddListener<bool> (AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess);		
		Singleton<NotificationMG>.Ins.AddListener<bool> (AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess);		
		Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Show_Bag_Item, OnShowBagItem);
		Singleton<NotificationMG>.Ins.AddListener<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, OnRefreshMsgList);
		
		
		EventMG.ProtocolEvent.AddFunc( NetProtocol.CP_RECEIVED_TALK , OnRecieveDestroy );
		
		// Ticks the checkbox of whatever tag is current at Start, so a tag set earlier through
		// SetDefaultTag is still shown correctly.
		switch (_currentSelectedTag) 
		{
			case TalkLocalType.Talk_Local_None:
			PrivateTag.isChecked=true;
		    break;
			case TalkLocalType.Talk_Local_Guild:
			GuildTag.isChecked=true;
			break;
			case TalkLocalType.Talk_Local_Public:
			PublicTag.isChecked=true;
			break;
			case TalkLocalType.Talk_Local_World:
			WorldTag.isChecked=true;
			break;
		}
		UpdateMsgListBySelectedTag();
		
		//向服务器获取好友列表
		if(Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count==0)
		{
			// The friend list is requested only when no friend data is cached yet.
			refreshFriendList ();
		}
		
		// Registers the button refresh with the DataUpdatePanel base, so the item count and button
		// state are redrawn on data updates as well as on channel changes.
		this.AddDataUpdateFunc(refreshMsgSubmitBtn, this.gameObject);
	}
	
	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<bool> (AllEvent.Chat_Talk_Role_Success, OnTalkRoleSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener<bool> (AllEvent.Chat_Talk_Local_Success, OnTalkLocalSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Show_Bag_Item, OnShowBagItem);
		Singleton<NotificationMG>.Ins.RemoveListener<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, OnRefreshMsgList);
		
		 EventMG.ProtocolEvent.DelFunc( NetProtocol.CP_RECEIVED_TALK , OnRecieveDestroy );		
	}
	
	/// <summary>
	/// Selects a channel from outside. For private chat it also records the target uid and
	/// registers the name in ContactNameDict, which OnTalkRoleSuccess reads back later.
	/// </summary>
	public void SetDefaultTag (TalkLocalType talkLocalType, int uid, string name) 
	{
		
		if (talkLocalType == TalkLocalType.Talk_Local_None) 
		{
			
			_currentSelectedUID = uid;
			
			// The first name stored for a uid wins. Later calls with another name leave the
			// dictionary unchanged.
			if (!(Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.ContainsKey (uid))) 
			{
				Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.Add (uid, name);
			}
			// The label keeps two characters plus "..", so "Alexander" shows as "Al..". Only the
			// label copy is cut, because the full name was stored above.
			if (name.Length > 2) 
			{
				name = name.Substring (0, 2) + "..";
			}
			PrivateChatNameLabel.text = string.Format (Localization.instance.Get ("Chat_Say"), name);
			
		}
		
		// When the channel is unchanged, it returns here after the private target and label were
		// already updated, so no redraw happens.
		if (_currentSelectedTag == talkLocalType) 
		{
			return;
		}
		_currentSelectedTag = talkLocalType;
		
		// The tag is stored before the checkbox is ticked. If ticking reaches one of the On…Tag
		// handlers, that handler finds the tag already current and skips its own refresh.
		switch (_currentSelectedTag) 
		{
			case TalkLocalType.Talk_Local_None:
			PrivateTag.isChecked=true;
		    break;
			case TalkLocalType.Talk_Local_Guild:
			GuildTag.isChecked=true;
			break;
			case TalkLocalType.Talk_Local_Public:
			PublicTag.isChecked=true;
			break;
			case TalkLocalType.Talk_Local_World:
			WorldTag.isChecked=true;
			break;
		}
		
		
		UpdateMsgListBySelectedTag();
	}
	
	void OnRecieveDestroy( object _Data )
	{
	    ushort wButtonIdx = (ushort)EventData.First(_Data);
    	if (wButtonIdx != 0)
        	return;

    	byte[] data = (byte[])EventData.Second(_Data);

    	if (null == data) 
    	{
         	return;
    	}
	}
	//btn callback
	void OnSubmitMsg (GameObject go)
	{	
		// World messages need at least one item with config id 120609001. When none are held, the
		// purchase check runs, and sending continues only if it returns true.
		if (_currentSelectedTag == TalkLocalType.Talk_Local_World) 
		{
			if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) <= 0) 
			{
				bool buyResult = Singleton<GlobalMG>.Ins.m_PlayDataController.
					GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, 1, true, 120609001, null);
				
				if (!buyResult) 
				{
					return;
				}
			}
			
		}
		else if(_currentSelectedTag == TalkLocalType.Talk_Local_Guild)
		{
			// Guild messages are refused with an alert when the player has no guild.
			if(!(Singleton<DataCenter>.Ins.m_GuildData.IsJoinGuild()))
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                        new CombatEventData((object)210100073), null, null);
				
				
				return;
			}
		}
		
		string msgContent = string.Empty;
		
		// Private chat uses its own input box, and refreshMsgSubmitBtn keeps only the matching one
		// active.
		if (_currentSelectedTag == TalkLocalType.Talk_Local_None)
		{
			msgContent = MsgInputPrivate.text;
		}
		else 
		{
			msgContent = MsgInput.text;
		}
		
		// Cut to 50 characters before the sensitive-word and empty checks. A 60-character message
		// keeps only its first 50 characters.
		if (msgContent.Length > 50) 
		{
			msgContent = msgContent.Substring (0, 50);
		}
		// A result of 2 blocks the message with an alert. Any other result lets it through.
		int result = (int)LoginMG.hasCantionsSensitiveKey(msgContent);
		if (result == 2) {
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, 
				MsgAlertType.kNone, new CombatEventData((object)210100109), null, null);
				return;
		}
		// Empty input is dropped silently, with no alert and no request.
		if (string.IsNullOrEmpty(msgContent)) 
		{
			return;
		}
		
		// The emptiness check matters because Contains("") is always true and String.Replace
		// throws on an empty old value. The readable item text is replaced only if the user left
		// it in the message.
		if (msgContent.Contains(_tempItemText) && !string.IsNullOrEmpty(_tempItemText)) 
		{
			msgContent = msgContent.Replace(_tempItemText, _tempItemEncodedStr);
			_tempItemEncodedStr = msgContent;
		}
		else 
		{
			_tempItemEncodedStr = msgContent;
		}
		
		// World uses its own protocol. Public and guild share TP_TALK_LOCAL, and the channel goes
		// in req.local as the enum's integer value.
		if (_currentSelectedTag == TalkLocalType.Talk_Local_World) 
		{
			ChatProtocol.ChatToLocal_Request req = new ChatProtocol.ChatToLocal_Request ();
			req.message = msgContent;
			req.local = (int)_currentSelectedTag;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv (NetProtocol.CP_TALK_WORLD, req);
		}
		else if (_currentSelectedTag == TalkLocalType.Talk_Local_Public || _currentSelectedTag == TalkLocalType.Talk_Local_Guild) 
		{
			ChatProtocol.ChatToLocal_Request req = new ChatProtocol.ChatToLocal_Request ();
			req.message = msgContent;
			req.local = (int)_currentSelectedTag;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv (NetProtocol.TP_TALK_LOCAL, req);
		}
		else if (_currentSelectedTag == TalkLocalType.Talk_Local_None) {
			
			
			// Without a chosen contact, an alert is shown and nothing is sent.
			if (_currentSelectedUID == 0) 
			{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                       new CombatEventData((object)210100079), null, null);
				return;
			}
			
			ChatProtocol.ChatToRole_Request req = new ChatProtocol.ChatToRole_Request ();
			req.uid = _currentSelectedUID;
			req.message = msgContent;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv (NetProtocol.TP_TALK_ROLE, req);
		}
		
	}
	
	void OnHornChargeConfirm ()
	{
	}
	
	
	/// <summary>
	/// The checkbox handlers redraw only when the tag really changes, so repeated ticks of the same
	/// tab do nothing.
	/// </summary>
	void OnWorldTagActivate (bool mChecked)
	{
		if (mChecked) 
		{
			if (_currentSelectedTag != TalkLocalType.Talk_Local_World) 
			{
				_currentSelectedTag = TalkLocalType.Talk_Local_World;
				
				UpdateMsgListBySelectedTag();
			}
		}
	}
	
	void OnPrivateTagActivate (bool mChecked)
	{
		if (mChecked) 
		{
			if (_currentSelectedTag != TalkLocalType.Talk_Local_None) 
			{
				_currentSelectedTag = TalkLocalType.Talk_Local_None;
				
				UpdateMsgListBySelectedTag();
				// Entering the private tab also sends CP_RECEIVED_TALK with no payload.
				BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>( NetProtocol.CP_RECEIVED_TALK , null );
			}
		}
	}
	
	void OnPublicTagActive (bool mChecked)
	{
		if (mChecked) 
		{
			if (_currentSelectedTag != TalkLocalType.Talk_Local_Public) 
			{
				_currentSelectedTag = TalkLocalType.Talk_Local_Public;
				
				UpdateMsgListBySelectedTag();
				
			}
		}
	}
	
	void OnGuildTagActive (bool mChecked)
	{
		if (mChecked) 
		{
			if (_currentSelectedTag != TalkLocalType.Talk_Local_Guild) 
			{
				_currentSelectedTag = TalkLocalType.Talk_Local_Guild;
				
				UpdateMsgListBySelectedTag();
			}
		}
	}
	
	/// <summary>
	/// Redraws only when the refreshed channel is the one on screen. Other channels are redrawn
	/// when the user switches to them.
	/// </summary>
	void OnRefreshMsgList(TalkLocalType talkType)
	{
		if (_currentSelectedTag == talkType) 
		{
			UpdateMsgListBySelectedTag();
		}
	}
	
	/// <summary>
	/// Handles clicks on links in the HTML history. A "name" link opens a contact popup for that
	/// uid, and an "equip" link shows item details.
	/// </summary>
	void onLinkClicked(GameObject senderGo)
	{
		NGUILinkText NGUIText = senderGo.GetComponent<NGUILinkText>();
		if(NGUIText != null){
			// A link text of "0" is ignored.
			if(NGUIText.linkText == "0"){
				return;
			}
			if(senderGo.name == "name"){
				// int.Parse throws on non-numeric link text. Clicking one's own name opens
				// nothing.
				if(Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id == int.Parse(NGUIText.linkText)){
					return;
				}
				GameObject action = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.ChatContactPanel, UIEffectType.None);
				action.transform.parent = senderGo.transform.parent;
				action.GetComponent<ChatContactPanelLogic>().SetFriendUID(this,int.Parse(NGUIText.linkText));
				// Near the bottom the popup is lifted 180 units. For example, a parent.parent y of
				// -100 and a sender y of 200 give 100, which is below 150, so the popup goes to y
				// 380. The z offset of -10 places it in front.
				if(senderGo.transform.parent.parent.localPosition.y + senderGo.transform.localPosition.y < 150f){
					action.transform.localPosition = new Vector3(senderGo.transform.localPosition.x,
					                                             senderGo.transform.localPosition.y + 180f,
					                                             senderGo.transform.localPosition.z - 10f);
				}
				else{
					action.transform.localPosition = new Vector3(senderGo.transform.localPosition.x,
					                                             senderGo.transform.localPosition.y,
					                                             senderGo.transform.localPosition.z - 10f);
				}
				// Resets the scale after reparenting so the popup is not scaled by its new parent.
				action.transform.localScale = new Vector3(1f,1f,1f);
			}
			else if(senderGo.name == "equip"){
				AskForItemData(NGUIText.linkText);
			}
		}
	}
	//call back
	
	void OnShowBagItem(ClickableSlotLogic slot)
	{
		
		// Closes any open item picker, found by its instantiated name, before filling the input.
		if(GameObject.Find("ShowItemPanel(Clone)") != null)
		{
			UiFactory.Ins.UnshowUI(GameObject.Find("ShowItemPanel(Clone)"), UIEffectType.None);
		}
		
		ItemData itemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId];
		
		// Writes the item text into whichever input box is active and remembers it for the swap in
		// OnSubmitMsg.
		if (_currentSelectedTag == TalkLocalType.Talk_Local_None) 
		{
			MsgInputPrivate.text = ChatMsgController.ConvertItemToText(itemData);
			_tempItemText = MsgInputPrivate.text;
		}
		else 
		{
			MsgInput.text = ChatMsgController.ConvertItemToText(itemData);
			_tempItemText = MsgInput.text;
		}
		
		_tempItemEncodedStr = ChatMsgController.ConvertItemToEncodedStr(itemData);
	}

	void OnShowItemBtnClicked(GameObject go)
	{

		// Sets the UI system state to ShowItem before opening the picker modal.
		Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.ShowItem);
		
		UiFactory.Ins.ShowModalUI(UiPrefabName.ShowItemPanel,false, UIEffectType.PopOut);
	}
	
	void refreshFriendList()
	{
		Count_Request req = new Count_Request();
		//发送请求
		BaseMonoMG<NetMG>.Ins.SendToMainSrv( NetProtocol.CP_LOAD_FRIEND, req);
	}
	
	/// <summary>
	/// Rebuilds the history by clearing the HTML and appending each stored message of the current
	/// tag in record order.
	/// </summary>
	void UpdateMsgListBySelectedTag()
	{
		HtmlNgui.html = string.Empty;
		
		List<ChatMsgItem> msgItems = Singleton<GlobalMG>.Ins.m_ChatMsgController.GetMsgRecord(_currentSelectedTag);
		
		foreach(ChatMsgItem msgItem in msgItems)
		{
			HtmlNgui.html += msgItem.MsgCotent;
		}
		
		// Viewing the private channel resets the private message count.
		if (_currentSelectedTag == TalkLocalType.Talk_Local_None) 
		{
			Singleton<GlobalMG>.Ins.m_ChatMsgController.ResetPrivateMsgNum();
		}
		
		refreshMsgSubmitBtn();
		
	}
	
	/// <summary>
	/// Shows the input and submit button that fit the tag. The world channel also shows the count
	/// of item 120609001, using one NGUI color tag for zero and another for any other count.
	/// </summary>
	void refreshMsgSubmitBtn()
	{
		if (_currentSelectedTag == TalkLocalType.Talk_Local_None) 
		{
			MsgInputPrivate.gameObject.SetActive(true);
			MsgInput.gameObject.SetActive(false);
		}
		else 
		{
			MsgInputPrivate.gameObject.SetActive(false);
			MsgInput.gameObject.SetActive(true);
		}
		
		if (_currentSelectedTag != TalkLocalType.Talk_Local_World) 
		{
			MsgSubmitWithHornBtn.SetActive(false);
			MsgSubmitBtn.SetActive(true);
		}
		else 
		{
			MsgSubmitWithHornBtn.SetActive(true);
			MsgSubmitBtn.SetActive(false);
			
			if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) == 0) 
			{
				HornNumLabel.text = "[B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString()+"[-]";
			}
			else 
			{
				HornNumLabel.text = "[098C2B]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString()+"[-]";
			}
		}
	}



	void OnTalkLocalSuccess(bool isSuccess)
	{
		if (!isSuccess) 
		{
			return;
		}
		
		// A world success spends one item 120609001 locally and adds nothing to the record. Other
		// channels add the sender's own message using the final text saved by OnSubmitMsg.
		if(_currentSelectedTag == TalkLocalType.Talk_Local_World)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120609001, 1);
		}
		else
		{
			
			Singleton<GlobalMG>.Ins.m_ChatMsgController.AddNewMsgToRecord(_currentSelectedTag, Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id,
			                                                              Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.role_Name, _tempItemEncodedStr, 0, string.Empty);
		}
		
		// Clears both inputs and the item-link state, so a leftover item text cannot match the
		// next message.
		MsgInputPrivate.text = string.Empty;
		MsgInput.text = string.Empty;
		
		_tempItemText = string.Empty;
		_tempItemEncodedStr = string.Empty;
		UpdateMsgListBySelectedTag(); 
	}
	
	void OnTalkRoleSuccess(bool isSuccess)
	{
		if (!isSuccess) 
		{
			return;
		}
		
		
		// The recipient's name comes from ContactNameDict under _currentSelectedUID, which
		// SetDefaultTag registered. The sender name is the localized text, not the role name.
		Singleton<GlobalMG>.Ins.m_ChatMsgController.AddNewMsgToRecord(_currentSelectedTag, Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id
		                                                              , Localization.instance.Get("prefabs_70_01"), _tempItemEncodedStr, 
		                                                              _currentSelectedUID, Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict[_currentSelectedUID]);
		
		MsgInputPrivate.text = string.Empty;
		MsgInput.text = string.Empty;
		
		_tempItemText = string.Empty;
		_tempItemEncodedStr = string.Empty;
		
		
		UpdateMsgListBySelectedTag();
	}
	
	public void AskForItemData (string itemDataStr)
	{
        // Turns the link's serialized string back into an item response and shows it directly,
        // without a server request.
        Cmd.ItemData_Response itemStr = UnityUtility.StringToObject<Cmd.ItemData_Response>(itemDataStr);
        CP_FIND_ITEM_CallBack(new ItemData(itemStr));
	}
	
	/// <summary>
	/// Opens the item info modal and hands it the item. The remaining arguments are passed as fixed
	/// values.
	/// </summary>
	public void CP_FIND_ITEM_CallBack(ItemData _Item)
	{		
		GameObject item = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
		ItemStaticInfoScript logic = item.GetComponent<ItemStaticInfoScript>();			
		logic.SetItemInfo(_Item,100,null,null,string.Empty,string.Empty);	
				
	}
}
