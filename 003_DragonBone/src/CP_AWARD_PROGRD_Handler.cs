/*
 * Handles the award-list reply. On success it deserializes the item list, broadcasts each item
 * under the per-item load event, then broadcasts the whole list under the arcade award-list event.
 * Any other code only logs an error.
 */
using System.Collections.Generic;
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_AWARD_PROGRD_Handler : IBaseMsgHandler
{

	//  HandleMsg 
	public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
	{

		if (_usErrorcode == (ushort)ErrorCode.ERR_SUCCEED)
		{
			ItemList_Response itemData = SerializerFunc.Deserialize<ItemList_Response>(_byBuff);
			foreach(var item in itemData.list)
			{
				Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, item);
			}
			Singleton<NotificationMG>.Ins.Broadcast<List<Cmd.ItemData_Response>>(AllEvent.On_Receive_Arcade_AwardList, itemData.list);
		}
		else
		{
			DebugEx.Error("something goes wrong in CP_AWARD_PROGRD_Handler _usErrorcode" + _usErrorcode);
		}
	}
}
