/*
 * On success, asks the expedition panel logic to fetch the data and show it, passing false.
 */
using Net;

public class CP_TOWER_RESET_EXPEDITON_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            YuanzhengPanelLogic.getYuanzhengDataAndShow(false);
        }
    }
}
