//设置己方进攻队列:元征 擂台
public class CP_SETUP_ATTACKTEAM_Handler : IBaseMsgHandler
{
	/// <summary>
	/// Success is not acted on; only a nonzero error code does anything, and it is logged.
	/// </summary>
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
        {

        }
        else
        {

            DebugEx.Error("return CP_SETUP_ATTACKTEAM error " + _usErrorcode);
        }
	}

}
