/*
 * Keeps the client's chat history by receiving chat records from the server, turning each message
 * into rich-text markup, and filing it into per-channel lists held by DataCenter. A bulk load
 * arrives as a CP_LOAD_TALK protocol event, is sorted by time, and goes through the same handlers
 * that single local and private messages use, so every path ends in AddNewMsgToRecord. That method
 * builds the markup with ConvertEncodedStrToHtml, which expands item tags written by
 * ConvertItemToEncodedStr into links. Initialize must run once before use: it registers the
 * listeners, removes any chat heartbeat object and rewrites the name templates with localized
 * text.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;
using Net;
using ChatProtocol;
using System.Text.RegularExpressions;

public class ChatMsgController : IChatMsgController
{
	/// <summary>
	/// Set by Initialize; later Initialize calls return this same object, so listeners are
	/// registered only once.
	/// </summary>
	public static ChatMsgController instance;
	/// <summary>
	/// Count of private messages filed since the last reset. It is zeroed before each bulk load and
	/// by ResetPrivateMsgNum, and broadcast after every private message.
	/// </summary>
	private int _privateMsgCount;
	/// <summary>
	/// Newest update time seen so far; setlastTimeMsgYouRead only ever raises it.
	/// </summary>
	private int _latestTimeInMsg = 0;
	/// <summary>
	/// Header template for a public message: {0} is the sender uid used as the link target, {1} the
	/// name color and {2} the escaped name. It opens a &lt;p&gt; inside an outline effect that
	/// ConvertEncodedStrToHtml closes after the body, and setPanelLabel replaces this text during
	/// Initialize.
	/// </summary>
	static string NameContent = "<effect name=outline color=black>\r\n" +
                                "                                  <p><a href='{0}' id='name'>\r\n" +
                                "                                        <font color={1}>{2}</font>\r\n" +
                                "                                     " +
                                "</a>说:\r\n" +
                                "                                  ";
	/// <summary>
	/// Header for a private message: {0}-{2} describe the sender as in NameContent, and {3}-{5} are
	/// the recipient's uid, color and name.
	/// </summary>
	static string NameContentPrivate = "<effect name=outline color=black>\r\n" +
                                        "                                  <p><a href='{0}' id='name'>\r\n" +
                                        "                                        <font color={1}>{2}</font>\r\n" +
                                        "                                     " +
                                        "</a>对\r\n" +
                                        "                                     <a href='{3}' id='name'>\r\n" +
                                        "                                        <font color={4}>{5}</font>\r\n" +
                                        "                                     " +
                                        "</a>说:\r\n" +
                                        "                                  ";
	/// <summary>
	/// Item link template: {0} is the item's encoded data used as the href, {1} a quality color,
	/// and {2} the localized item name, shown underlined in brackets.
	/// </summary>
	static string EquipContent= "<a href='{0}' id='equip'>\r\n" +
                                "                                        " +
                                "<font color={1}><u>[{2}]</u></font>\r\n" +
                                "                                   " +
                                "</a>";
	public ChatMsgController()
	{

	}
	// Use this for initialization
	public static ChatMsgController Initialize()
	{
		// Repeated calls return the existing controller without registering listeners again or
		// touching the heartbeat.
		if (instance != null)
			return instance;

		instance = new ChatMsgController();
		instance.SetEventListener();
		instance.StopChatNetHeartbeat();
        // Must run after Localization.instance exists, because the static templates are rebuilt
        // from localized strings.
        instance.setPanelLabel();

		return instance;
	}
    private void setPanelLabel() {
        // Both templates are static, so this rewrite affects every later conversion. The
        // placeholders {0}-{5} keep their positions, so the string.Format calls in
        // ConvertEncodedStrToHtml still line up.
        NameContent = "<effect name=outline color=black>\r\n" +
            "                                  <p><a href='{0}' id='name'>\r\n" +
            "                                        <font color={1}>{2}</font>\r\n" +
            "                                     " +
            "</a>"+Localization.instance.Get("prefabs_69_01");

        NameContentPrivate = "<effect name=outline color=black>\r\n" +
                                        "                                  <p><a href='{0}' id='name'>\r\n" +
                                        "                                        <font color={1}>{2}</font>\r\n" +
                                        "                                     " +
                                        "</a>"+Localization.instance.Get("prefabs_69_02")+"<a href='{3}' id='name'>" +
                                        "<font color={4}>{5}</font>" +
                                        "</a>"+Localization.instance.Get("prefabs_69_03");
    }
    void SetEventListener()
    {
        // Bulk history arrives as a raw protocol event, while single local and private messages
        // arrive already deserialized through NotificationMG.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_TALK, OnRecieveAllMsg);
        Singleton<NotificationMG>.Ins.AddListener<ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, OnRecieveLocalMsg);
        Singleton<NotificationMG>.Ins.AddListener<ChatProtocol.ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, OnRecievePrivateMsg);
    }

    /// <summary>
    /// Unregisters the bulk-history handler added in SetEventListener.
    /// </summary>
    public void Release()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_TALK, OnRecieveAllMsg);
    }

	public void setlastTimeMsgYouRead(int _time)
	{
		// Keeps the maximum: after 100 and then 90, the stored value stays 100.
		if(_time > _latestTimeInMsg)
		{
			_latestTimeInMsg = _time;
		}
	}

	public int lastTimeMsgYouRead()
	{
		return _latestTimeInMsg;
	}

	public void StartChatNetHeartbeat()
	{
		// The object is looked up by name, so at most one heartbeat object exists however often
		// this is called.
		if (GameObject.Find("ChatNetHeartbeat") == null) 
		{
			GameObject newChatNetHeartbeat = new GameObject("ChatNetHeartbeat");
			newChatNetHeartbeat.AddComponent<ChatNetHeartbeat>();
			// Keeps the heartbeat alive across scene loads until StopChatNetHeartbeat destroys it.
			Object.DontDestroyOnLoad(newChatNetHeartbeat);
		}	
	}

	public void StopChatNetHeartbeat()
	{
		// Destroys the object found by name, and its ChatNetHeartbeat component goes with it.
		if (GameObject.Find("ChatNetHeartbeat")!=null) 
		{
			GameObject ChatNetHeartbeat = GameObject.Find("ChatNetHeartbeat");
			GameObject.Destroy(ChatNetHeartbeat);
		}
	}

    void OnRecieveAllMsg(object _Data)
    {
		// The event payload is a pair: the first item is the server error code and the second the
		// raw reply bytes. Any nonzero code drops the reply.
		ushort errorcode = (ushort)EventData.First(_Data);
		if (errorcode != 0)
			return;
		
		var data = (byte[])EventData.Second(_Data);
		if (data == null)
			return;

        // Zeroed before refiling so the counter reflects this load's private messages instead of
        // adding to the previous total.
        _privateMsgCount = 0;
		ChatRecord_List response = ProtoBuf.SerializerFunc.Deserialize<ChatRecord_List>(data);
		OnRecieveChatMsg(response);
	}

    void clearChat() {
        Singleton<DataCenter>.Ins.m_ChatMsgData.PublicMsgRecord.Clear();
        Singleton<DataCenter>.Ins.m_ChatMsgData.GuildMsgRecord.Clear();
        Singleton<DataCenter>.Ins.m_ChatMsgData.PrivateMsgRecord.Clear();
        Singleton<DataCenter>.Ins.m_ChatMsgData.WorldMsgRecord.Clear();
    }
    /// <summary>
    /// Orders local messages by ascending updatetime and serves as the Comparison passed to
    /// List.Sort.
    /// </summary>
    int compareDate(ChatProtocol.ChatToLocal_Response a, ChatProtocol.ChatToLocal_Response b) 
    {
        int result=0;
        result = a.updatetime.CompareTo(b.updatetime);
        return result;
    }
    int compareDate(ChatProtocol.ChatToRole_Response a, ChatProtocol.ChatToRole_Response b)
    {
        int result = 0;
        result = a.updatetime.CompareTo(b.updatetime);
        return result;
    }
    void OnRecieveChatMsg(ChatProtocol.ChatRecord_List response)
    {
        // Sorting oldest first files records in time order and leaves the newest local entry last.
        // List.Sort is not stable, so messages with equal times may swap places.
        response.locallist.Sort(compareDate);
        response.rolelist.Sort(compareDate);

        for (int i = 0; i < response.locallist.Count; i++) {
            // The player's own public messages are skipped here; private ones in rolelist are not
            // filtered.
            if (response.locallist[i].uid == Singleton<DataCenter>.Ins.m_PlayerData.PlayerId)
                continue;
            OnRecieveLocalMsg(response.locallist[i]);
        }
        for (int i = 0; i < response.rolelist.Count; i++) { 
            OnRecievePrivateMsg(response.rolelist[i]);
			
        }

        // The red point is raised whenever the list is non-empty, even if every entry was the
        // player's own and was skipped above.
        if (response.locallist.Count > 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Show_Red_Point, true);
			// Because the list is sorted, its last element carries the newest local timestamp.
			setlastTimeMsgYouRead(response.locallist[response.locallist.Count-1].updatetime);
		}
    }

    void OnRecieveLocalMsg(ChatProtocol.ChatToLocal_Response response)
    {
        // An unrecognised local value files nothing, but the refresh broadcast below still fires
        // with that value.
        switch ((TalkLocalType)response.local)
        {
            case TalkLocalType.Talk_Local_Public:
                AddNewMsgToRecord(TalkLocalType.Talk_Local_Public, response.uid, response.rolename, response.message);
                break;
            case TalkLocalType.Talk_Local_Guild:
                AddNewMsgToRecord(TalkLocalType.Talk_Local_Guild, response.uid, response.rolename, response.message);
                break;
            case TalkLocalType.Talk_Local_World:
                AddNewMsgToRecord(TalkLocalType.Talk_Local_World, response.uid, response.rolename, response.message);
                break;
        }
        Singleton<NotificationMG>.Ins.Broadcast<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, (TalkLocalType)response.local);
    }

    void OnRecievePrivateMsg(ChatProtocol.ChatToRole_Response response)
    {
        // Private messages are always rendered as going from the sender to the logged-in user,
        // with the recipient shown by a localized label instead of a name. Private records use
        // Talk_Local_None as their channel.
        AddNewMsgToRecord(TalkLocalType.Talk_Local_None, response.uid, response.rolename.ToString(), response.message.ToString(), Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id, Localization.instance.Get("prefabs_69_04"));
        Singleton<NotificationMG>.Ins.Broadcast<TalkLocalType>(AllEvent.Chat_Frefresh_Msg_List, TalkLocalType.Talk_Local_None);
    }

	/// <summary>
	/// Builds one message's markup in two parts. First the body is scanned for
	/// &lt;item:&gt;configId;data;quality&lt;-item&gt; tags: text between tags is escaped and each
	/// tag becomes an EquipContent link. Then a header from NameContent (when toUID is 0) or
	/// NameContentPrivate is put in front. Example: "hi &lt;item:&gt;101;X;3&lt;-item&gt;!" gives
	/// an escaped "hi ", a purple link to item 101 with href X, then "!", closed by
	/// &lt;/p&gt;&lt;/effect&gt;.
	/// </summary>
	public static string ConvertEncodedStrToHtml(TalkLocalType talkType,int uid,string name,string msg,int toUID,string toName)
    {
        // The lazy (.+?) stops at the first <-item>, so two tags in one message are matched
        // separately.
        MatchCollection maches = Regex.Matches(msg, @"<item:>(.+?)<-item>");
        string built = "";
        int last = 0;
        foreach (Match match in maches)
        {
            GroupCollection gc = match.Groups;
            string[] itemDatas = gc[1].Value.Split(';');
            // A non-numeric config id or quality makes int.Parse throw, so the whole message fails
            // to convert.
            ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(int.Parse(itemDatas[0]));
            // Qualities 0 and 1, and any value outside 2-4, stay white.
            string strColor = "white";
            switch(int.Parse(itemDatas[2]))
            {
                case 0:
                case 1:
                    break;
                case 2:
                    strColor = "blue";
                    break;
                case 3:
                    strColor = "purple";
                    break;
                case 4:
                    strColor = "orange";
                    break;
            }
            string replaceString = string.Format(EquipContent, itemDatas[1],strColor, Localization.instance.Get(config.NameKey));
            // last marks where the previous tag ended, so each stretch of text between tags is
            // copied exactly once.
            built += EscapeMarkup(msg.Substring(last, match.Index - last)) + replaceString;
            last = match.Index + match.Length;
        }
        // Copies the tail after the last tag, or the whole message when it has no tags.
        msg = built + EscapeMarkup(msg.Substring(last));
        // Closes the <p> and outline effect that the header template opened.
        msg = msg + "</p></effect>";

        string header;
        if (toUID == 0)
        {
            header = string.Format(NameContent, uid, GetNameColor(uid), EscapeMarkup(name));
            if (talkType == TalkLocalType.Talk_Local_World)
            {
                // World messages get a horn icon after the sender's name.
                header += "<img src='MainUIAtlas/horn'>";
            }
        }
        else
        {
            header = string.Format(NameContentPrivate, uid, GetNameColor(uid), EscapeMarkup(name), toUID, GetNameColor(toUID), EscapeMarkup(toName));
        }
        return header + msg;
    }
    private static string EscapeMarkup(string s)
    {
        // Null passes through unchanged.
        if (s == null)
            return s;
        // & is replaced first; replacing it last would turn the &lt; and &gt; just written into
        // &amp;lt; and &amp;gt;.
        return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
    }
	public static string GetNameColor(int uid){
		// The logged-in player's own name is yellow, uid 0 is red and anyone else is green. The
		// own-id check comes first.
		if(uid == Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id)
		{
			return "yellow";
		}
		if (uid == 0)
			return "red";

		return "green";
	}
    public void AddNewMsgToRecord(TalkLocalType talkType, int roleId, string name, string msg, int toUID = 0, string toName = "")
    {

        string text = ConvertEncodedStrToHtml(talkType, roleId, name, msg, toUID, toName);

        ChatMsgItem newChat = new ChatMsgItem((int)talkType, roleId, text);
        // The first name seen for a role id is kept; later messages under a different name don't
        // update it.
        if (!Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.ContainsKey(roleId))
        {
            Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict.Add(roleId, name);
        }

        switch (talkType)
        {
            case TalkLocalType.Talk_Local_None:
                Singleton<DataCenter>.Ins.m_ChatMsgData.PrivateMsgRecord.Add(newChat);
                // Each private message raises the counter and broadcasts the new total to
                // listeners.
                _privateMsgCount++;
                Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Chat_Update_Private_MSG_NUM, _privateMsgCount);
                break;
            case TalkLocalType.Talk_Local_Public:
                Singleton<DataCenter>.Ins.m_ChatMsgData.PublicMsgRecord.Add(newChat);
                break;
            case TalkLocalType.Talk_Local_Guild:
                Singleton<DataCenter>.Ins.m_ChatMsgData.GuildMsgRecord.Add(newChat);
                break;
            case TalkLocalType.Talk_Local_World:
                Singleton<DataCenter>.Ins.m_ChatMsgData.WorldMsgRecord.Add(newChat);
                // World messages are also broadcast with their finished markup.
                Singleton<NotificationMG>.Ins.Broadcast<string>(AllEvent.Chat_Recieve_Broadcast_MSG, newChat.MsgCotent);
                break;
        }
    }

    /// <summary>
    /// Returns the live DataCenter list, so a caller that modifies it changes the stored history.
    /// Returns null for any other channel value.
    /// </summary>
    public List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType)
    {
        switch (talkType)
        {
            case TalkLocalType.Talk_Local_None:
                return Singleton<DataCenter>.Ins.m_ChatMsgData.PrivateMsgRecord;
            case TalkLocalType.Talk_Local_Public:
                return Singleton<DataCenter>.Ins.m_ChatMsgData.PublicMsgRecord;
            case TalkLocalType.Talk_Local_Guild:
                return Singleton<DataCenter>.Ins.m_ChatMsgData.GuildMsgRecord;
            case TalkLocalType.Talk_Local_World:
                return Singleton<DataCenter>.Ins.m_ChatMsgData.WorldMsgRecord;
        }
        return null;
    }

    /// <summary>
    /// Announces an item on the world channel: the item is encoded as an item tag, inserted at {0}
    /// of a localized notice, and sent on CP_WORLD_FLAUNT. itemId must be a valid index into
    /// m_ItemDatas.
    /// </summary>
    public void SendWorldFlauntMsg(int itemId)
    {
        string msg = ConvertItemToEncodedStr(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]);
        msg = string.Format(Localization.instance.Get("Chat_notice_equit"), msg);

        ChatProtocol.ChatToLocal_Request request = new ChatProtocol.ChatToLocal_Request();
        request.message = msg;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatToLocal_Request>(NetProtocol.CP_WORLD_FLAUNT, request);
    }

    public void ResetPrivateMsgNum()
    {
        _privateMsgCount = 0;
    }

    public int GetPrivateMsgNum()
    {
        return _privateMsgCount;
    }

    #region chat func
    /// <summary>
    /// Plain-text form of an item: its name in brackets.
    /// </summary>
    public static string ConvertItemToText(ItemData itemData)
    {
        return string.Format("[{0}]", itemData._name);
    }
    /// <summary>
    /// Produces the tag that ConvertEncodedStrToHtml parses: the config id, the item's response
    /// data turned into a string, and the quality, separated by semicolons. The middle field
    /// becomes the link's href when the message is displayed.
    /// </summary>
    public static string ConvertItemToEncodedStr(ItemData itemData)
    {
        Cmd.ItemData_Response itemResponse = itemData.ItemDataToItemDataResponse();
        string control = UnityUtility.ObjectToString(itemResponse);

        return string.Format("<item:>{0};{1};{2}<-item>",itemData._ConfigId,control, itemData._quality);
    }

    #endregion
}
