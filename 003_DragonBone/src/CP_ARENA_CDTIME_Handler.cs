/// <summary>
/// Does nothing with the response: even a successful, non-null buffer is left unread.
/// </summary>
public class CP_ARENA_CDTIME_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                
            }
        }
	}
}
