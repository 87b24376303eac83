/*
 * Receives a local chat broadcast, deserializes the ChatToLocal_Response and passes it on as
 * Chat_Recieve_Local_MSG. A null buffer is dropped silently, and an error code is only logged.
 */
using ChatProtocol;

public class TP_TALK_LOCAL_BC_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                return;
            }

            ChatToLocal_Response resp = ProtoBuf.SerializerFunc.Deserialize<ChatToLocal_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<ChatToLocal_Response>(AllEvent.Chat_Recieve_Local_MSG, resp);
        }
        else
        {
            DebugEx.KDebug("TP_TALK_LOCAL_BC server return error: " + _usErrorcode);
        }
	}

}
