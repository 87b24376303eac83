/*
 * Passes the friend list to listeners through Friend_Recieve_Friend_List.
 */
using Cmd;
using UnityEngine;

//接受游戏好友列表
public class CP_LOAD_FRIEND_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                return;
            }
            RoleFriendInfo friendList = ProtoBuf.SerializerFunc.Deserialize<RoleFriendInfo>(_MsgBuffer);
            Singleton<NotificationMG>.Ins.Broadcast<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, friendList);
        }
        else if (_usErrorcode == 1203 || _usErrorcode == 1411)
        {
            // For error codes 1203 and 1411, an empty RoleFriendInfo is broadcast so listeners
            // still receive a list; other error codes and a null buffer send nothing.
            RoleFriendInfo friendList = new RoleFriendInfo();
            Singleton<NotificationMG>.Ins.Broadcast<RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, friendList);
        }
	}

}
