/*
 * Passes a pushed activity state from a successful reply to the activity manager; errors and empty
 * buffers are ignored.
 */
using Net;
using ProtoBuf;
using UnityEngine;

public class CP_SYNC_NEW_ACTIVITY_STATE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.NewActivityState stateSync = _MsgBuffer.Deserialize<Cmd.NewActivityState>();
            Singleton<NewActivityMG>.Ins.updateNewActivityInfo(stateSync);
        }
    }
}
