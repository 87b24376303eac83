/*
 * Handles the initial online-reward load and starts the reward timer from the last claimed
 * template index.
 */
using UnityEngine;

public class CP_LOAD_ONLINEREWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0) return;
        Cmd.OnlineReward ret = null;
        // Stays 0 when the reply has no body, which makes ReceiveGetOnlineItemID start from the
        // first table entry.
        int templateidx = 0;
        if (_MsgBuffer != null)
        {
            ret = ProtoBuf.SerializerFunc.Deserialize<Cmd.OnlineReward>(_MsgBuffer);
            templateidx = ret.templateidx;
        }
        if (OnlineAwardScript.s_Instance != null)
        {
            OnlineAwardScript.s_Instance.ReceiveGetOnlineItemID(templateidx);
        }
    }
}
