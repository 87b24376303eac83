/*
 * Reports through Chat_Talk_Role_Success whether a private message was accepted: true for code 0,
 * false for any code other than 0 and 108.
 */
using ChatProtocol;

public class TP_TALK_ROLE_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Role_Success, true);
        }
	    else if (_usErrorcode == 108)
	    {
            // Code 108 is logged as the friend being off-line, yet it is still broadcast as true,
            // the same value as success.
            DebugEx.KDebug("TALK_ROLE msg server return error: Friend off-line. " + _usErrorcode);
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Role_Success, true);
	    }
	    else
        {
            DebugEx.KDebug("TALK_ROLE msg server return error! " + _usErrorcode);
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Chat_Talk_Role_Success, false);
        }
	}
}
