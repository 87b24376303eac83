/// <summary>
/// 进入地图广播消息回应
/// </summary>
public class TP_ENTER_LOCAL_BC_Handler : IBaseMsgHandler 
{
    /// <summary>
    /// Every response is ignored, and none of the arguments is read.
    /// </summary>
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
	}
}
