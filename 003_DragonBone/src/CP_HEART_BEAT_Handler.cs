/*
 * Decodes a heartbeat reply into HeartBeat_Response and broadcasts it as AllEvent.Time_Update,
 * which TimeMG listens for to reset its clock; a non-zero error code or a null buffer is only
 * logged.
 */
using UnityEngine;
using ProtoBuf;
using ClientProtocol;

public class CP_HEART_BEAT_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            HeartBeat_Response respo = ProtoBuf.SerializerFunc.Deserialize<HeartBeat_Response>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<HeartBeat_Response>(AllEvent.Time_Update, respo);
        }
        else
        {
            DebugEx.Info("CP_HEART_BEAT_Handler errorCode : " + _usErrorcode);
        }
    }
}
