/*
 * A zero error code broadcasts Start_Arena_Level_Btn without reading the buffer; any other code is
 * logged as an error.
 */
using Cmd;
//发送战斗信息，进入战斗:元征 擂台
public class CP_ENTER_ARENAFIGHT_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Arena_Level_Btn);
        }
        else
        {
            DebugEx.Error("return CP_ENTER_ARENAFIGHT error " + _usErrorcode);
        }
	}

}
