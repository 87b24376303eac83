/*
 * Stores a server red-point visibility flag under its type, adding the type if it is new, then
 * broadcasts the type so listeners can refresh that marker. Failures are logged at info level.
 */
using Net;
using ProtoBuf;
using UnityEngine;

public class CP_SYNC_RED_POINT_STATE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            ClientProtocol.RedPoint redPointSync = _MsgBuffer.Deserialize<ClientProtocol.RedPoint>();
            // Checking first avoids Add throwing on an existing key.
            if (Singleton<DataCenter>.Ins.S2CRedPointMap.ContainsKey(redPointSync.type))
            {
                Singleton<DataCenter>.Ins.S2CRedPointMap[redPointSync.type] = redPointSync.show;
            }
            else
            {
                Singleton<DataCenter>.Ins.S2CRedPointMap.Add(redPointSync.type, redPointSync.show);
            }

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Sync_Red_Point_State_Show , redPointSync.type);
        }
        else
        {
            DebugEx.Info("CP_LOAD_NEW_ACTIVITY_Handler error :" + _usErrorcode);
            return;
        }
    }
}
