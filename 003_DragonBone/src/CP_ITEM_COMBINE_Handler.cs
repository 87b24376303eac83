/*
 * Applies a successful item combination locally. It looks up the combine recipe by the index in
 * the sent request, then deducts each configured material and the gold cost, scaled by the number
 * of items produced. Last, it announces the new item and completion. A missing request, reply or
 * recipe aborts before any local change.
 */
using Net;
using ProtoBuf;
using UnityEngine;

public class CP_ITEM_COMBINE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {

            Cmd.ItemData_Response data = null;
            Cmd.ItemCombine_Request send = null;
            if (_MsgSend != null)
            {
                send = _MsgSend.Deserialize<Cmd.ItemCombine_Request>();
            }
            if (null != _MsgBuffer)
            {
                data = _MsgBuffer.Deserialize<Cmd.ItemData_Response>();
            }
            // Both are needed: the request gives the recipe index and the reply gives the item
            // count, so without either nothing is changed.
            if(send == null || data == null)
                return;
            ItemCombineConfig config = Singleton<ConfigMG>.Ins.m_ItemCombineTable.GetConfigByKey(send.combine_idx);
            if (config == null)
            {
                DebugEx.Error("Can't find ItemCombineConfig id = " + send.combine_idx);
                return;
            }
            // The reply's item count multiplies every cost; for example, ItemNum1 of 3 and itemnum
            // of 2 removes 6 of ItemID1.
            int sendNum = data.itemnum;
            //Delete old material
            if (config.ItemID1 != 0)
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(config.ItemID1, config.ItemNum1*sendNum);
            // A material id of 0 marks an unused recipe slot, so that slot is skipped.
            if (config.ItemID2 != 0)
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(config.ItemID2, config.ItemNum2 * sendNum);
            if (config.ItemID3 != 0)
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(config.ItemID3, config.ItemNum3 * sendNum);
            // Gold is read and then written back reduced; for example, 500 gold with CombineGold
            // 100 and itemnum 2 leaves 300.
            int num = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.GOLD, num - config.CombineGold * sendNum);
            //Add new item
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, data);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Combine_Item_Finish);
        }
    }
}
