/// <summary>
/// Logs the keepalive reply at KDebug level, whether it succeeded or carries an error code; nothing
/// else is changed or broadcast.
/// </summary>
public class TP_USER_KEEPALIVE_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {

        if (_usErrorcode == 0)
        {
            DebugEx.KDebug("TP_USER_KEEPALIVE_Handler success");
        }
        else
        {
            DebugEx.KDebug("TP_USER_KEEPALIVE_Handler server return error: " + _usErrorcode);
        }
    }
}
