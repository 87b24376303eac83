/*
 * Drives the chat panel: the channel tabs pick a TalkLocalType, the stored message record is
 * filtered into the visible text list, and submitted text is checked, masked and sent to the main
 * server. Sending and showing are split: OnSubmit only sends the request and remembers the text,
 * and the echo line is built when a success event arrives through NotificationMG. The same
 * notifier also delivers incoming local and private messages. Private chat needs a selected UID,
 * and SetCurrentSelectedChannel registers that contact before the button label reads its name.
 * Listeners are added in Start and removed in OnDestroy, so events reach the panel only while it
 * exists.
 */
using UnityEngine;
using ChatProtocol;
using Net;
using System.Collections.Generic;

public class ChatAreaUILogic : MonoBehaviour {

    public GameObject ChannelOpenBtn;
    public GameObject InputArea;
    public GameObject HornChargeBtn;
    
    public UILabel ChannelOpenBtnLabel;
    public UILabel ChatContentLabel;
    public UILabel HornNumLabel;

    public UICheckbox WorldTag;
    public UICheckbox PrivateTag;
    public UICheckbox GuildTag;
    public UICheckbox PublicTag;

    public UITextList textList;
    public UIInput mInput;
    public UISprite HornTexture;
    
    /// <summary>
    /// Popup contact list instance; while it is alive OnChannelBtnClicked will not create a second
    /// one.
    /// </summary>
    private GameObject _recentContactListGO;

	//联系人列表，其中UID是key
    private Dictionary<int, string> _recentContactsDict;
	//联系人列表，其中存放的是联系人的UID
    private List<int> _recentContactsList;
	//固定聊天频道，目前是世界，公频，军团
    private List<int> _fixedContactList;
    
    //当前私聊对象UID
    private int _currentSelectedUID;

    //每次聊天记录创建的时候，就创建一个对象。对象里保存的是聊天的类型，聊天对象的UID，聊天的文本信息
    private List<ChatMsgItem> _ChatMsgRecord;
    /// <summary>
    /// Starts as None, which the code treats as private-chat mode, until a tab handler or
    /// CheckPrivateMsgTag changes it.
    /// </summary>
    private TalkLocalType _currentSelectedTag = TalkLocalType.Talk_Local_None;
    
    /// <summary>
    /// Text of the last submitted message. The success handlers build the echoed line from it, so a
    /// second submit before the first reply changes what the first echo shows.
    /// </summary>
    private string _inputedText = string.Empty;
    
    /// <summary>
    /// Read only by SetData to decide which tab checkbox to tick; Public unless
    /// SetDefaultSelectedChannel changed it earlier.
    /// </summary>
    private TalkLocalType _defaultSelectedTag = TalkLocalType.Talk_Local_Public;
    
    void Start () {
        // CheckPrivateMsgTag may run before Start, loading data and picking a UID; in that case
        // SetData is skipped so the default tab is not ticked again over the private one.
        if (_currentSelectedUID == 0) SetData();
        refreshChannelBtnLabel();
        UIEventListener.Get(ChannelOpenBtn).onClick = OnChannelBtnClicked;
        UIEventListener.Get(HornChargeBtn).onClick = OnHornChargeBtnClick;
        
        // Sent messages are confirmed through the two success events and incoming messages arrive
        // through the two receive events; each handler's parameter type must match the generic
        // type given here.
        Singleton<NotificationMG>.Ins.AddListener<ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, OnRecieveLocalMsg);
        Singleton<NotificationMG>.Ins.AddListener<ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, OnRecievePrivateMsg);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Role_Success ,OnTalkRoleSuccess);
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Local_Success ,OnTalkLocalSuccess);
    }
    
    void OnDestroy()
    {
        // Removes the same four event, type and handler pairs that Start added, so no handler
        // stays registered on the destroyed panel.
        Singleton<NotificationMG>.Ins.RemoveListener<ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, OnRecieveLocalMsg);
        Singleton<NotificationMG>.Ins.RemoveListener<ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, OnRecievePrivateMsg);
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Role_Success ,OnTalkRoleSuccess);     
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Local_Success ,OnTalkLocalSuccess);   
    }
    
    //进入聊天频道时如果直接选中私聊按钮
    public void CheckPrivateMsgTag(int uid, string name)
    {
        // Loads the chat collections and ticks the default tab first, then forces the private tab
        // so the private selection wins.
        SetData();
        PrivateTag.isChecked  = true ;
        // Set directly as well as through the checkbox, so the label refresh inside
        // SetCurrentSelectedChannel already sees private mode.
        _currentSelectedTag = TalkLocalType.Talk_Local_None;
        SetCurrentSelectedChannel(uid, name);
    }
    
    /// <summary>
    /// Only Guild, Public and World are accepted, and any other value keeps the previous default.
    /// It takes effect only if called before SetData runs.
    /// </summary>
    public void SetDefaultSelectedChannel(TalkLocalType defaultSelectedChannel){
        switch(defaultSelectedChannel)
        {
            case TalkLocalType.Talk_Local_Guild:
                _defaultSelectedTag = TalkLocalType.Talk_Local_Guild;
                break;
            case TalkLocalType.Talk_Local_Public:
                _defaultSelectedTag = TalkLocalType.Talk_Local_Public;
                break;
            case TalkLocalType.Talk_Local_World:
                _defaultSelectedTag = TalkLocalType.Talk_Local_World;
                break;
        }
    }
    
    private void OnChannelItemClick(int channelId, TalkLocalType talkLocalType)
    {
        // Throws if channelId is not a key in the contact dictionary.
        SetCurrentSelectedChannel(channelId, _recentContactsDict[channelId]);
    }
   
    /// <summary>
    /// Each tab handler acts only when its box becomes checked, so unchecking the previous tab does
    /// nothing. It sets the channel, refreshes the button label and counter, plays the click sound
    /// and rebuilds the visible list.
    /// </summary>
    void OnWorldTagActivate(bool mChecked)
    {
        if (mChecked)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_World;
            refreshChannelBtnLabel();
            SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav",false);
            UpdateMsgListBySelectedTag();
        }
    }
    
    void OnPrivateTagActivate(bool mChecked)
    {
        if(mChecked)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_None;
            refreshChannelBtnLabel();
            SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav",false);
            UpdateMsgListBySelectedTag();
        }
    }
    
    void OnPublicTagActive(bool mChecked)
    {
        if(mChecked)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_Public;
            refreshChannelBtnLabel();
            SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav",false);
            UpdateMsgListBySelectedTag();
        }
    }
    
    void OnGuildTagActive(bool mChecked)
    {
        if(mChecked)
        {
            _currentSelectedTag = TalkLocalType.Talk_Local_Guild;
            refreshChannelBtnLabel();
            SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav",false);
            UpdateMsgListBySelectedTag();
        }
    }

    void OnSubmit()
    {
        if (textList == null) return;

        // Symbols are stripped first, so input made only of symbol markup becomes empty and
        // nothing is sent.
        string text = NGUITools.StripSymbols(mInput.text);
        if (string.IsNullOrEmpty(text)) return;
        
        // Each configured keyword is replaced everywhere by three asterisks; for example, with
        // keyword "abc", "xabcxabc" becomes "x***x***".
        foreach(KeyValuePair<int, KeyWordConfig> temp in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig())
        {
            if(text.Contains(temp.Value.KeyWord))
            {
                text = text.Replace(temp.Value.KeyWord, "***");
            }
        }

        // World chat requires at least one of item 120609001. With none, the same confirm alert as
        // the charge button is shown and the text stays in the input.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_World && Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) <= 0)
        {   
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                                                            new CombatEventData(210000048, string.Empty, false, false),
                                                            new MsgPanelBoxDelegate(OnHornChargeConfirm), null);
            return;
        }
        
        // Guild chat is refused with an alert when the player has not joined a guild; the text
        // also stays in the input.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild && !Singleton<DataCenter>.Ins.m_GuildData.IsJoinGuild())
        {   
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                            new CombatEventData(210100073),
                                                            null, null);
            return;
        }

        // World and Public/Guild both send a ChatToLocal_Request carrying the channel as an int,
        // but under different protocol ids.
        if(_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            ChatToLocal_Request request  = new ChatToLocal_Request();
            request.message= text;
            request.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatToLocal_Request>(NetProtocol.CP_TALK_WORLD, request);
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_Public || _currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            ChatToLocal_Request request  = new ChatToLocal_Request();
            request.message= text;
            request.local = (int)_currentSelectedTag;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatToLocal_Request>(NetProtocol.TP_TALK_LOCAL, request);
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            // Private mode with no selected contact only logs and returns, leaving the input
            // unchanged.
            if (_currentSelectedUID ==0)
            {
                Debug.Log("please select an friend to talk.");
                return;
            }
            
            ChatToRole_Request request  = new ChatToRole_Request();
            request.uid= _currentSelectedUID;
            request.message= text;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatToRole_Request>(NetProtocol.TP_TALK_ROLE, request);
        }
        
        // Remembered for the success handler before the input is cleared and deselected.
        _inputedText = text;
        mInput.text = string.Empty;
        mInput.selected = false;
    }
    
    private void OnChannelBtnClicked(GameObject obj)
    {
        // The contact list is offered only in private mode; on a channel tab the button does
        // nothing.
        if (_currentSelectedTag == TalkLocalType.Talk_Local_Guild 
            || _currentSelectedTag == TalkLocalType.Talk_Local_Public
            || _currentSelectedTag == TalkLocalType.Talk_Local_World) return;
        // Unity reports a destroyed object as null, so after the popup is closed a new one can be
        // opened, while a click during its lifetime is ignored.
        if (_recentContactListGO != null) return;
        _recentContactListGO = (GameObject)Object.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/RecentContactList"));
        _recentContactListGO.transform.parent = InputArea.transform;
        _recentContactListGO.transform.localScale = new Vector3(1,1,1);
        _recentContactListGO.transform.localPosition =  new Vector3(-190,-135,-20);
        // With the private tab unchecked the list also receives the fixed channels; otherwise it
        // gets only the recent contacts.
        if(!PrivateTag.isChecked)
        {
            _recentContactListGO.GetComponent<RecentContactListUILogic>().InitWithData(_fixedContactList, _recentContactsList, _recentContactsDict);
        }
        else{
            _recentContactListGO.GetComponent<RecentContactListUILogic>().InitWithData(_recentContactsList, _recentContactsDict);
        }
    }
    
    private void OnHornChargeBtnClick(GameObject go)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                                                        new CombatEventData(210000048, string.Empty, false, false),
                                                        new MsgPanelBoxDelegate(OnHornChargeConfirm), null);
    }
    
    /// <summary>
    /// Confirming the charge alert opens the store panel as a modal UI.
    /// </summary>
    private void OnHornChargeConfirm()
    {
        GameObject storePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, true,UIEffectType.SwitchIn);
    }
    
    /// <summary>
    /// Takes the record, the contact dictionary, the recent list and the fixed list from the chat
    /// data, then ticks the tab for _defaultSelectedTag. It must run before any handler that reads
    /// these fields.
    /// </summary>
    private void SetData()
    {
        _ChatMsgRecord = Singleton<DataCenter>.Ins.m_ChatMsgData.ChatMsgRecord;
        _recentContactsDict = Singleton<DataCenter>.Ins.m_ChatMsgData.RecentContactsDict;
        _recentContactsList = Singleton<DataCenter>.Ins.m_ChatMsgData.RecentContactsList;
        _fixedContactList = Singleton<DataCenter>.Ins.m_ChatMsgData.FixedContactList;
        switch(_defaultSelectedTag)
        {
            case TalkLocalType.Talk_Local_Guild:
                GuildTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_Public:
                PublicTag.isChecked = true;
                break;
            case TalkLocalType.Talk_Local_World:
                WorldTag.isChecked = true;
                break;
        }
    }
    
    private void refreshChannelBtnLabel()
    {
        // Each channel label is the localized channel name plus a channel suffix, wrapped in an
        // NGUI color tag that "[-]" closes.
        if(_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            ChannelOpenBtnLabel.text= "[296504]" + Localization.instance.Get("Chat_World")+ Localization.instance.Get("Chat_Channel")+"[-]";
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_Public)
        {
            ChannelOpenBtnLabel.text=  "[296504]" + Localization.instance.Get("Chat_Public")+ Localization.instance.Get("Chat_Channel")+"[-]";
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_Guild)
        {
            ChannelOpenBtnLabel.text=  "[296504]" + Localization.instance.Get("Guild_Guild")+ Localization.instance.Get("Chat_Channel")+"[-]";
        }
        else if(_currentSelectedTag == TalkLocalType.Talk_Local_None)
        { 
            // In private mode with a selected UID the label shows the contact's name; the key
            // exists because SetCurrentSelectedChannel adds it before refreshing.
            if(_currentSelectedUID != 0)
            {
                ChannelOpenBtnLabel.text = "[296504]"+_recentContactsDict[_currentSelectedUID]+ "[-]";
            }
            else
            {
                ChannelOpenBtnLabel.text=  "[296504]" + Localization.instance.Get("Chat_Select")+"[-]";   
            }
        }
        // The counter is refreshed with every label change, so it follows tab switches.
        refreshHornNum();
    }

    //传进来uid和name
    private void addNewContact(int uid, string name, bool isRecentContact)
    {
        // UID 0 means no contact and is ignored.
        if (uid == 0)
        {
            return;
        }
        // The name is stored only the first time; a later call with a different name for the same
        // UID keeps the old one.
        if (!_recentContactsDict.ContainsKey(uid))
        {
            _recentContactsDict.Add(uid, name);
        }

        if (!isRecentContact)
        {
            return;
        }

        // Removing before inserting keeps each UID once and moves it to the front; for example,
        // [5,7,9] plus 9 becomes [9,5,7].
        if (_recentContactsList.Contains(uid))
        {
            _recentContactsList.Remove(uid);
        }

        //将新加入的联系人放在联系人列表的开头
        _recentContactsList.Insert(0, uid);
    }
    
    private void refreshHornNum()
    {
        // The counter and its icon are shown only on the world tab.
        if (_currentSelectedTag != TalkLocalType.Talk_Local_World)
        {
            HornNumLabel.text = string.Empty;
            HornTexture.gameObject.SetActive(false);
        }else
        {
            HornTexture.gameObject.SetActive(true);
            // A count of zero gets a different color tag from a positive count, matching the zero
            // check that blocks world sending in OnSubmit.
            if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0) == 0)
            {
                HornNumLabel.text = "[B22222]"+Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString()+"[-]";
            }
            else
            {
                HornNumLabel.text = "[098C2B]"+Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120609001, 0).ToString()+"[-]";
            }
        }
    }

    private void UpdateMsgListBySelectedTag()
    {
        // Rebuilt from scratch: the list is cleared and each record whose ChannelType equals the
        // current tag as an int is re-added in record order.
        textList.Clear();
        for (int i = 0; i < _ChatMsgRecord.Count; i++)
        {
            if (_ChatMsgRecord[i].ChannelType == (int)_currentSelectedTag)
            {
                textList.Add(_ChatMsgRecord[i].MsgCotent);
            }
        }
    }
    
    private void SetCurrentSelectedChannel(int uid, string name)
    {
        _currentSelectedUID = uid;
        addNewContact(uid, name, true);
        refreshChannelBtnLabel();
    }
    
    /// <summary>
    /// Prefixes the content with an NGUI color tag chosen by textType and appends "[-]" to close
    /// it. MyName and PrivateMSG share a tag, and any unlisted type gets the default one.
    /// </summary>
    private string getEncodedString(ChatRoomTextType textType, string content)
    {
        string textHead = string.Empty;
        switch(textType)
        {
            case ChatRoomTextType.MyName:
                textHead = "[c2365d]";
                break;
            case ChatRoomTextType.OthersName:
                textHead = "[8305a8]";
                break;
            case ChatRoomTextType.PrivateMSG:
                textHead = "[c2365d]";
                break;
            case ChatRoomTextType.WorldMSG:
                textHead =  "[296504]";
                break;
            case ChatRoomTextType.Event:
                textHead = "[bf2e0c]";
                break;
            default:
                textHead =  "[5a3e2c]";
                break;
        }
        return textHead + content+"[-]";
    }
    
    void OnTalkLocalSuccess(bool isSuccess)
    {
        // Failure reports are ignored.
        if(!isSuccess) return;
        string temp = string.Empty;
        // On the world tab the echo line is built, one of item 120609001 is deducted and the
        // counter refreshed.
        if(_currentSelectedTag == TalkLocalType.Talk_Local_World)
        {
            temp = 	getEncodedString(ChatRoomTextType.WorldMSG, "["+ Localization.instance.Get("Chat_World")+"]") + 
					getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me")+ ": ") +
					getEncodedString(ChatRoomTextType.WorldMSG, _inputedText);
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120609001, 1);
            refreshHornNum();
        }
        else
        {
            // Public and Guild echoes are stored under the current tag with UID 0 and shown at
            // once.
            temp = 	getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me")+ ": ") +
					getEncodedString(ChatRoomTextType.WorldMSG, _inputedText);
            _ChatMsgRecord.Add(new ChatMsgItem((int)_currentSelectedTag, 0, temp));
            textList.Add(temp);
        }

    }
    
    void OnTalkRoleSuccess(bool isSuccess)
    {
        if(!isSuccess) return;

        // The partner's name is looked up by _currentSelectedUID, which OnSubmit required to be
        // nonzero and SetCurrentSelectedChannel added to the dictionary. The nested call closes
        // its color tag inside the outer one.
        var temp =
            getEncodedString(ChatRoomTextType.PrivateMSG, "[" + Localization.instance.Get("Chat_Private") +": "+getEncodedString(ChatRoomTextType.OthersName, _recentContactsDict[_currentSelectedUID]) +"]")+
            getEncodedString(ChatRoomTextType.MyName, Localization.instance.Get("Chat_Me")+ ": ") + 
            _inputedText;
        // Private echoes are recorded with channel 1 and the partner's UID.
        _ChatMsgRecord.Add(new ChatMsgItem(1, _currentSelectedUID, temp));
        textList.Add(temp);
    }
    
    void OnRecieveLocalMsg(ChatToLocal_Response response)
    {
        // Every local message is recorded, but it is shown only when its channel equals the
        // current tab.
        _ChatMsgRecord.Add(new ChatMsgItem(response.local, response.uid, getEncodedString(ChatRoomTextType.OthersName, response.rolename +": ") + response.message));
        if((int)_currentSelectedTag == response.local)
        {
            textList.Add(getEncodedString(ChatRoomTextType.OthersName, response.rolename+": ")+response.message);
        }
    }
    
    void OnRecievePrivateMsg(ChatToRole_Response response)
    {
        // Incoming private messages are recorded with channel 1 and the sender's UID.
        _ChatMsgRecord.Add(new ChatMsgItem(1, response.uid, getEncodedString(ChatRoomTextType.PrivateMSG, "["+ Localization.instance.Get("Chat_Private") +"]") +getEncodedString(ChatRoomTextType.OthersName, response.rolename +": ") + response.message));
        
        // Shown live in private mode whichever contact is selected.
        if(_currentSelectedTag == TalkLocalType.Talk_Local_None)
        {
            textList.Add(
                    getEncodedString(ChatRoomTextType.PrivateMSG, "["+ Localization.instance.Get("Chat_Private") +"]") + 
					getEncodedString(ChatRoomTextType.OthersName, response.rolename+": ") + 
                    response.message);
        }

        // The sender moves to the front of the recent contacts, keeping the first name stored for
        // that UID.
        addNewContact(response.uid, response.rolename.ToString(), true);
    }
}
