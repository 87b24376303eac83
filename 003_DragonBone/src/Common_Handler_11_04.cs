/*
 * Keeps DataCenter's mLogItemList filled with Log_Response entries. CP_LOAD_LOGS_Handler appends a
 * whole batch and then sorts the list by timestamp. TP_NOTIFY_LOG_BC_Handler appends one pushed
 * entry and broadcasts it with Log_Item_Update.
 */
using System;
using ProtoBuf;
using Cmd;

public class CP_LOAD_LOGS_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            LogList_Response response = SerializerFunc.Deserialize<LogList_Response>(_MsgBuffer);
            
            // Entries are appended to whatever the list already holds; nothing is cleared first,
            // so a repeated load adds the batch again.
            foreach (var item in response.list)
            {
                Singleton<DataCenter>.Ins.mLogItemList.Add(item);
            }
            Singleton<DataCenter>.Ins.mLogItemList.Sort(Compare);
        }
    }

    /// <summary>
    /// Orders by ascending timestamp, oldest first: timestamps 5 and 9 give -1, so 5 sorts ahead.
    /// </summary>
    private static int Compare(Log_Response a, Log_Response b)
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

public class TP_NOTIFY_LOG_BC_Handler : IBaseMsgHandler
{

    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Log_Response response = SerializerFunc.Deserialize<Log_Response>(_MsgBuffer);
            // Appended at the end without re-sorting.
            Singleton<DataCenter>.Ins.mLogItemList.Add(response);
            Singleton<NotificationMG>.Ins.Broadcast<Log_Response>(AllEvent.Log_Item_Update, response);
        }
    }
    #endregion
}
