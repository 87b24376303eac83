/*
 * Receives a private chat broadcast and passes the deserialized ChatToRole_Response on as
 * Chat_Recieve_Private_MSG. The handler itself stores nothing, and null buffers or error codes
 * send no event.
 */
using ChatProtocol;

public class TP_TALK_ROLE_BC_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                return;
            }

            // 私聊回应,把聊天消息存入数据模块中
            ChatToRole_Response rev = ProtoBuf.SerializerFunc.Deserialize<ChatToRole_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<ChatToRole_Response>(AllEvent.Chat_Recieve_Private_MSG, rev);
        }
        else
        {
            DebugEx.KDebug("TP_TALK_ROLE_BC_Handler server return error: " + _usErrorcode);
        }
	}

}
