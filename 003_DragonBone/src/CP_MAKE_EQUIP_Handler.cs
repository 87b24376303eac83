/*
 * Completes an equipment crafting request, and Hide_Activity is broadcast for every reply. A
 * successful reply adds the crafted item to the bag, reports its itemidx as finished and counts
 * one craft for achievements.
 */
using UnityEngine;
using Cmd;

public class CP_MAKE_EQUIP_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            ItemData_Response equip = ProtoBuf.SerializerFunc.Deserialize<ItemData_Response>(_MsgBuffer);
            // 通知背包增加一件装备
            Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, equip);
            // 装备合成完成事件 
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Synthesis_Finish, equip.itemidx);
			// 装备合成
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Compcount, 1);
        }
        else
        {
            // Also reached with error code 0 when the buffer is null, so the logged code can be 0.
            Debug.LogError("CP_MAKE_EQUIP_Handler server return error: " + _usErrorcode);
        }
    }
}
