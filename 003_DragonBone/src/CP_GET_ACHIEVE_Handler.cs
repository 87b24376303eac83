/*
 * Handles a successful achievement-reward claim by decoding both the sent request and the reply
 * item list. It announces each received item, then signals success with the first requested
 * achievement's template index, and finally shows the award panel with the items.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_GET_ACHIEVE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _byBuff != null)
        {
            Cmd.AchieveList_Request _sendmsg = _MsgSend.Deserialize<Cmd.AchieveList_Request>();
            Cmd.ItemList_Response _msg = _byBuff.Deserialize<Cmd.ItemList_Response>();
            foreach (var item in _msg.list)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, item);
            }

            // An empty request list skips the success broadcast, but the award panel is still
            // shown.
            if (_sendmsg.list.Count > 0)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achievement_Get_Award_Success, _sendmsg.list[0].templateidx);
            }
            
            //初始化领取奖励界面
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(_msg.list);
        }
    }
}
