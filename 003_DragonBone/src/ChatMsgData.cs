/*
 * Holds chat data in plain collections. ChatMsgItem is one message tagged with a channel number
 * and a sender role ID. ChatMsgData keeps message records split by channel, plus recent and fixed
 * contact IDs and role names keyed by ID.
 */
using System.Collections.Generic;

using Cmd;

/*
 * 聊天消息类型
 * 聊天消息碎片
 */
public class ChatMsgItem
{
    public int ChannelType;
    public int RoleUID;
    public string MsgCotent;

    public ChatMsgItem(int channelType, int roleUID, string msgContent)
    {
        this.ChannelType = channelType;
        this.RoleUID = roleUID;
        this.MsgCotent = msgContent;
    }
}

/*
 * 聊天消息管理
 */
public class ChatMsgData
{
    public List<ChatMsgItem> ChatMsgRecord = new List<ChatMsgItem>();//聊天消息记录
    public Dictionary<int, string> RecentContactsDict = new Dictionary<int, string>();//最近联系人
    /// <summary>
    /// Keeps recent contact IDs alongside RecentContactsDict. A list can hold an order, which the
    /// dictionary does not guarantee.
    /// </summary>
    public List<int> RecentContactsList = new List<int>();//最近联系人
    public List<int> FixedContactList = new List<int>(); //固定联系人
    public List<ChatMsgItem> PrivateMsgRecord = new List<ChatMsgItem>();//私聊消息记录
    public List<ChatMsgItem> PublicMsgRecord = new List<ChatMsgItem>();//公共聊天消息
    public List<ChatMsgItem> GuildMsgRecord = new List<ChatMsgItem>();//公会聊天消息
    public List<ChatMsgItem> WorldMsgRecord = new List<ChatMsgItem>();//世界聊天消息
    public Dictionary<int, string> ContactNameDict = new Dictionary<int, string>();//玩家角色名

    public void initialize() 
    {
    }
}
