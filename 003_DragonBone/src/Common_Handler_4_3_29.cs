/*
 * Turns mine replies into item updates. Both handlers broadcast each returned item with
 * Items_Load_One_With_Srv. Extracting also appends each item to mAbyssMineUiData.mItemIdList,
 * shows a pop-up with the total item count and broadcasts Abyss_Mine_Dig. Awarding instead
 * broadcasts the whole ItemList_Response with Abyss_Mine_Award_Success.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;

public class CP_EXTRACT_MINE_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        NotificationMG notification = Singleton<NotificationMG>.Ins;
        
        Mine_Request _mineInfo = null;
        if (_MsgSend != null)
        {
            _mineInfo = SerializerFunc.Deserialize<Mine_Request>(_MsgSend);
        }
             
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            ItemList_Response _response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            
            // _num sums itemnum over all items: counts 3 and 2 give 5, which is passed as text to
            // the alert's CombatEventData.
            int _num = 0;
            foreach (var _item in _response.list)
            {
                _num += _item.itemnum;
                notification.Broadcast(AllEvent.Items_Load_One_With_Srv, _item);
                Singleton<DataCenter>.Ins.mAbyssMineUiData.mItemIdList.Add(_item);
            }
            
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100022, _num.ToString(), false, false));

            notification.Broadcast(AllEvent.Abyss_Mine_Dig);
        }
        else if (_usErrorcode == 1137)
        {
            // Code 1137 shows a different alert but still broadcasts Abyss_Mine_Dig; other
            // non-zero codes do nothing.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100023));
            
            notification.Broadcast(AllEvent.Abyss_Mine_Dig);
        }
    }
    #endregion
}

public class CP_AWARD_MINE_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        NotificationMG notification = Singleton<NotificationMG>.Ins;

        // An error code or a null buffer produces no broadcast at all.
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            ItemList_Response _response = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            foreach (var _item in _response.list)
            {
                notification.Broadcast(AllEvent.Items_Load_One_With_Srv, _item);
            }
            
            // Sent after every item broadcast, carrying the full response.
            notification.Broadcast(AllEvent.Abyss_Mine_Award_Success, _response);
        }
    }
    #endregion

}
