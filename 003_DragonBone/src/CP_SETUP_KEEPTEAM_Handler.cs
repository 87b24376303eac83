/// <summary>
/// 设置己方防守队列:元征 擂台
/// </summary>
public class CP_SETUP_KEEPTEAM_Handler : IBaseMsgHandler
{
	/// <summary>
	/// Broadcasts On_Set_Defense_Queue_Success on a zero error code without reading the buffer;
	/// other codes are only logged.
	/// </summary>
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Set_Defense_Queue_Success);
        }
        else
        {
            DebugEx.Error("return CP_SETUP_KEEPTEAM error " + _usErrorcode);
        }
	}

}
