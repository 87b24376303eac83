/*
 * Starts the arena challenge chain. The chosen opponent is stored in m_ArenaRole and its rolename
 * copied to ChallengePlayerName. A CP_GET_ROLES request is then sent for that single uid.
 */
using Cmd;
//请求对抗对象
public class CP_LOAD_ARENALIST_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
			// 这里反序列化Server返回的消息，存入数据模块中，发事件通知对应的界面。
            if (_MsgBuffer == null)
            {
              // An empty reply is announced as a null Ranking_Get_Heros_Items event, and no role
              // request follows.
              Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Ranking_Get_Heros_Items, null);
              return;
            }
            ArenaRole arenaRole = ProtoBuf.SerializerFunc.Deserialize<ArenaRole>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRole = arenaRole;
            // 请求对手信息
            RoleList_Request roleList_Request = new RoleList_Request();
            int roleUid = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRole.uid;
            Singleton<DataCenter>.Ins.m_ChallengeData.ChallengePlayerName = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRole.rolename;
            // Only this one uid is requested.
            roleList_Request.uids.Add(roleUid);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<RoleList_Request>(Net.NetProtocol.CP_GET_ROLES, roleList_Request);
        }
        else
        {
            DebugEx.Error("CP_LOAD_ARENALIST" + _usErrorcode);
        }
    }

}
