/*
 * Applies a successful purchase of extra arena attempts: it stores the new count, reports the
 * tokens spent, raises the local buy counter and then announces the purchase.
 */
using Cmd;
// 开启或增加次数
public class CP_ARENA_COUNT_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                ArenaEnter_Response response =
                    ProtoBuf.SerializerFunc.Deserialize<ArenaEnter_Response>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.count = response.count;
                // Listeners get the cost negated, so a cost of 20 arrives as -20.
                Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -ChallengePanelLogic.GetBuyCdCost());
                // Incremented before Buy_Arena_Count is broadcast, so listeners already read the
                // new total.
                Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.buycount ++;
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Buy_Arena_Count);
            }
        }
    }
}
