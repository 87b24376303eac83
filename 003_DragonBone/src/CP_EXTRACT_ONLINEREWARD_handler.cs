/*
 * Handles the reply to an online-reward claim. Error 1197 carries the remaining wait, which
 * restarts the countdown; every other error is ignored. On success each granted item is broadcast,
 * the award popup is shown, and the reward timer moves on to the entry after the one just claimed.
 */
using UnityEngine;

public class CP_EXTRACT_ONLINEREWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            if (_usErrorcode == 1197)
            {
                Cmd.OnlineRewardTime Cp_OnlineRewardtime = ProtoBuf.SerializerFunc.Deserialize<Cmd.OnlineRewardTime>(_MsgBuffer);
                if (OnlineAwardScript.s_Instance != null)
                {
                    OnlineAwardScript.s_Instance.ResetCountDownTime(Cp_OnlineRewardtime.difftime);
                }
            }
            return;
        }
        if (_MsgBuffer != null)
        { 
            Cmd.ItemList_Response ret = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
            foreach(var item in ret.list){
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, item);
            }
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(ret.list);
            if (OnlineAwardScript.s_Instance != null)
            {
                OnlineAwardScript.s_OnlineBeginTime = Time.realtimeSinceStartup;
                // Passing the just-claimed ID makes ReceiveGetOnlineItemID pick the following
                // table entry as the next countdown.
                OnlineAwardScript.s_Instance.ReceiveGetOnlineItemID(OnlineAwardScript.s_CurrentOnlineItemID);
            }
        }
    }

    
}
