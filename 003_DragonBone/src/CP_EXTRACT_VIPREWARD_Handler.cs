/*
 * Applies the reply to claiming a VIP reward. On success it broadcasts each returned item so it is
 * loaded, then shows the whole item list as an award.
 */
using ProtoBuf;
using Cmd;

public class CP_EXTRACT_VIPREWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode,
           byte[] _MsgBuffer,
           byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)NetErrorCode.GS_SUCCESSED)
        {
            if (_MsgBuffer != null)
            {
                ItemList_Response responseDesObj = _MsgBuffer.Deserialize<ItemList_Response>();
                foreach (ItemData_Response item in responseDesObj.list)
                {
                    //增加物品
                    Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, item);
                }
                Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(responseDesObj.list, false);
            }

        }
        // This is outside the success check, so listeners hear about the gift bag even when the
        // claim failed or returned no buffer.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.VIP_GET_VIP_Giftbag);
    }
}
