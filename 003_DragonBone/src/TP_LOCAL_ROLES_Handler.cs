/*
 * Deserializes the SimpleRole_List from a successful reply and broadcasts it as
 * Chat_Recieve_Role_List; error codes and null buffers are dropped without a log.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// 获取列表消息回应
/// </summary>
public class TP_LOCAL_ROLES_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
		if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                return;
            }
            SimpleRole_List onlineLst = ProtoBuf.SerializerFunc.Deserialize<SimpleRole_List>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Recieve_Role_List, onlineLst);
        }
    }
}
