/// <summary>
/// Reports whether the player's local chat message was accepted. Code 0 broadcasts
/// Chat_Talk_Local_Success with true; any other code is logged and broadcasts false.
/// </summary>
public class TP_TALK_LOCAL_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Local_Success, true);
        }
        else
        {
            DebugEx.KDebug("TALK_LOCAL server return error! " + _usErrorcode);
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Local_Success, false);
        }
	}

}
