/*
 * Success runs the settings panel's second confirm step, code 1053 shows a game alert, and any
 * other code is logged. The reply bytes are never read.
 */
using Net;
using ProtoBuf;

public class CP_ROLE_RENAME_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            SetPanelLogic.SecondConfirm();
        }
        else if (_usErrorcode == 1053)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000027), null, null);
        }
        else
        {
            DebugEx.Error("Rename ErrorId = " + _usErrorcode);
        }
    }
}
