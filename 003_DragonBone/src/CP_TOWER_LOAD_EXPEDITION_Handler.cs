/*
 * Hides the spinner and, on success, stores the expedition tower data. Whether any request bytes
 * were sent decides the event: bytes present means a reset reload, and no bytes means an ordinary
 * load.
 */
using Net;
using ProtoBuf;

public class CP_TOWER_LOAD_EXPEDITION_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        MoreMessageSpin.Ins.Hide();
        if (_usErrorcode == 0 && _byBuff != null)
        {
            Cmd.ExpeditionTowerInfo _msg = _byBuff.Deserialize<Cmd.ExpeditionTowerInfo>();
            Singleton<YuanzhengMG>.Ins.setYuanzhengData(_msg);

            // Only the presence of the sent bytes is checked; their content is not decoded.
            if (_MsgSend != null)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Reset_Yuan_Zheng , true);
            }
            else
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Load_Yuan_Zheng);
            }
        }
        else
        {
            DebugEx.Info("CP_TOWER_LOAD_EXPEDITION _usErrorcode : " + _usErrorcode);
            return;
        }
    }
}
