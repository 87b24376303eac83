/*
 * Stores the equipment list returned for ranked heroes into the ranking slot chosen by the
 * request's type, then broadcasts it. On an error or empty reply, an empty item list is stored and
 * broadcast instead, so listeners always get a list.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_HEROS_ITEMS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
		Cmd.HeroIdxList_Request _msg = _MsgSend.Deserialize<Cmd.HeroIdxList_Request>();
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.ItemList_Response _msg2 = _MsgBuffer.Deserialize<Cmd.ItemList_Response>();
			if (_msg.type > 0)
			{
				// Type is one-based, so type 2 writes slot 1; a type of 0 or less stores nothing
				// but still broadcasts.
				Singleton<DataCenter>.Ins.mRankingData.mEquipItemList[_msg.type - 1] = _msg2;
			}
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Ranking_Get_Heros_Items, _msg2);
        }
        else
        {
			Cmd.ItemList_Response _msg2 = new Cmd.ItemList_Response();
			if (_msg.type > 0)
			{
				Singleton<DataCenter>.Ins.mRankingData.mEquipItemList[_msg.type - 1] = _msg2;
			}
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Ranking_Get_Heros_Items, _msg2);
        }
    }
}
