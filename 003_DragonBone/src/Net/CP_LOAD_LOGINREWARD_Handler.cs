/*
 * Handles the server's login-reward state. On success with a body, it deserializes the
 * LoginRewardData, passes it to the live RuningdaysData component if there is one, then broadcasts
 * On_Load_Running_Login.
 */
using System;
using UnityEngine;


    public class CP_LOAD_LOGINREWARD_Handler : IBaseMsgHandler
    {
        public void HandleMsg(ushort _usErrorcode, Byte[] _MsgBuffer, Byte[] _MsgSend = null)
        {
            if (_usErrorcode != (ushort)EErrorCode.EC_SUCCESS || _MsgBuffer == null)
            {
                return;
            }
            Cmd.LoginRewardData data = null;
            if (_MsgBuffer != null)
            {
                data = ProtoBuf.SerializerFunc.Deserialize<Cmd.LoginRewardData>(_MsgBuffer);
            }
       
            // s_Instance is set in RuningdaysData.Start; with no live instance the data is not
            // stored there, but the broadcast below still fires.
            if (null != RuningdaysData.s_Instance)
            {
                RuningdaysData.s_Instance.OnReciveLoginRewardData(data);
            }
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Load_Running_Login);
            return;
        }
    }
