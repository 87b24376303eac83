/*
 * Handles the server reply to a login-reward claim. On success with a body, it deserializes the
 * granted item list and broadcasts each item so it is loaded. It then shows the award popup and
 * broadcasts the claimed day number, which it reads back from the payload that was originally
 * sent.
 */
using UnityEngine;
using Cmd;
    public class CP_EXTRACT_LOGINREWARD_Handler : IBaseMsgHandler
    {
        public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
        {
            // On any error code nothing is broadcast, so no On_Get_Running_Login_Reward listener
            // is called.
            if (_usErrorcode != (ushort)EErrorCode.EC_SUCCESS)
            {
                return;
            }
            
            if (_MsgBuffer != null)
            {
                ItemList_Response list = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                foreach (ItemData_Response item in list.list)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, item);
                }
                Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(list.list);
                int _dayNumber = 0;
                if (_MsgSend != null)
                { 
                    // _MsgSend is the request payload, which is the 1-based day the card sent;
                    // without it the day broadcast is 0.
                    _dayNumber = ProtoBuf.SerializerFunc.Deserialize<int>(_MsgSend);
                }
                Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.On_Get_Running_Login_Reward, _dayNumber);
            }
        }
    }
