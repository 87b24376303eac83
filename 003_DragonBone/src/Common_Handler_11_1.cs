/*
 * Maintains DataCenter's mEmailItemList and hands out mailed items. CP_LOAD_EMAIL_Handler appends
 * a batch and sorts it by timestamp. TP_NOTIFY_EMAIL_BC_Handler appends one pushed Email_Response
 * and broadcasts it with Mail_Item_Update, and both of these handlers then broadcast
 * Menu_Notice_Update with NoticeType.Log. CP_EMAIL_ITEMS_Handler broadcasts each received item
 * with Items_Load_One_With_Srv and then shows the whole list through the award controller.
 */
using System;
using ProtoBuf;
using Cmd;

public class CP_LOAD_EMAIL_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            EmailList_Response response = SerializerFunc.Deserialize<EmailList_Response>(_MsgBuffer);
            
            // The batch is appended to existing entries without clearing the list first.
            foreach (var item in response.list)
            {
                Singleton<DataCenter>.Ins.mEmailItemList.Add(item);
            }
            Singleton<DataCenter>.Ins.mEmailItemList.Sort(Compare);
            Singleton<NotificationMG>.Ins.Broadcast<NoticeType>(AllEvent.Menu_Notice_Update, NoticeType.Log);
        }
    }

    /// <summary>
    /// Uses the same ascending-timestamp rule as the log comparer: a.timestamp 9 against
    /// b.timestamp 5 returns 1, so b is placed first.
    /// </summary>
    private static int Compare(Email_Response a, Email_Response b)
    {
        if (a.timestamp < b.timestamp)
        {
            return -1;
        }
        else if (a.timestamp > b.timestamp)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
    #endregion
}

public class TP_NOTIFY_EMAIL_BC_Handler : IBaseMsgHandler
{

    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Email_Response response = SerializerFunc.Deserialize<Email_Response>(_MsgBuffer);
            // Added at the end without re-sorting, then announced twice: once as the item itself
            // and once as a menu notice.
            Singleton<DataCenter>.Ins.mEmailItemList.Add(response);
            Singleton<NotificationMG>.Ins.Broadcast<Email_Response>(AllEvent.Mail_Item_Update, response);
            Singleton<NotificationMG>.Ins.Broadcast<NoticeType>(AllEvent.Menu_Notice_Update, NoticeType.Log);
        }
    }
    #endregion
}

public class CP_EMAIL_ITEMS_Handler : IBaseMsgHandler
{

    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            ItemList_Response _response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            foreach (var _one in _response.list)
            {
                // Listeners receive every item through this broadcast before ShowAwardByItemList
                // runs with the full list.
                Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, _one);
            }
            
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(_response.list);
        }
    }
    #endregion
}
