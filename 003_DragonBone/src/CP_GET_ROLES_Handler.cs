/*
 * Continues the arena challenge chain after the waiting spinner is hidden. The raw reply goes to
 * the Yuanzheng or friend screens, or else the first returned role is kept and the opponent's team
 * is requested. The team request uses m_ArenaRole.uid, which the CP_LOAD_ARENALIST handler stores
 * before it sends CP_GET_ROLES.
 */
using UnityEngine;
using Cmd;
public class CP_GET_ROLES_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Hidden first, so the spinner also goes away on error codes and null buffers.
        MoreMessageSpin.Ins.Hide();
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                return;
            }
            // 原元征界面
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                EventData ev = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                Singleton<NotificationMG>.Ins.Broadcast<object >(AllEvent.On_Get_Yuan_Zheng_Role_Info, ev);
                return;
            }
            // 原好友界面
            if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend)
            {
                // 发事件
                EventData ev = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Get_Challange_Team, ev);
                return;
            }
            RoleInfo_List roles = ProtoBuf.SerializerFunc.Deserialize<RoleInfo_List>(_MsgBuffer);
            foreach (SimpleRoleInfo simpleRoleInfo in roles.list)
            {
                // Only the first entry is kept because of the break; an empty list leaves the
                // previous m_SimpleRoleInfo in place.
                Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo = simpleRoleInfo;
                break ;
            }
            //请求对手队伍
            GetTeam_Request getTeam_Request =new GetTeam_Request();
            int uid = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRole.uid;
            getTeam_Request.uid = uid;
            getTeam_Request.type = TeamType.TP_TEST3;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<GetTeam_Request>(Net.NetProtocol.CP_TEAM_HEROS, getTeam_Request);
        }
        else
        {
            DebugEx.Error("CP_GET_ROLES" + _usErrorcode);
        }
    }

}
