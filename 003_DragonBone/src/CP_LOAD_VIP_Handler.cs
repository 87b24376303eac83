/*
 * On success, decodes the VIPData reply and broadcasts that object for listeners to apply; other
 * codes are ignored.
 */
using ProtoBuf;
using Cmd;

public class CP_LOAD_VIP_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode,
           byte[] _MsgBuff,
           byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)NetErrorCode.GS_SUCCESSED)
        {
            VIPData responseDesObj = _MsgBuff.Deserialize<VIPData>();

            Singleton<NotificationMG>.Ins.Broadcast<VIPData>(AllEvent.VIP_Recieve_VIP_Data, responseDesObj);
        }
    }
}
