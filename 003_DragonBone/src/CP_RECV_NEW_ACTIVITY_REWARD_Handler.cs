/*
 * Hides the spinner, then on success shows the rewarded items and broadcasts award success with
 * the integer that was sent as the request. Without the sent bytes, nothing is shown.
 */
using Net;
using ProtoBuf;
using UnityEngine;

public class CP_RECV_NEW_ACTIVITY_REWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        MoreMessageSpin.Ins.Hide();
        if (_usErrorcode == 0 && _MsgBuffer != null && _MsgSend != null)
        {
            int type = _MsgSend.Deserialize<int>();
            Cmd.ItemList_Response data = _MsgBuffer.Deserialize<Cmd.ItemList_Response>();
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(data);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Get_New_Activity_Award_Success, type);
        }
    }
}
