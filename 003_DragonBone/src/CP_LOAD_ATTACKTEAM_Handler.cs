/*
 * Rebuilds the player's coliseum attack queues from the server's team list, the same way the
 * defense queues are rebuilt. Entry i fills m_AttackQueues[i]: the slot is created if null and
 * emptied. It is then given the heroes for heroid1 to heroid4 in that order, taken from
 * m_PlayerData.m_RoleDatas by id.
 */
using Cmd;
//接收己方进攻队列:元征 擂台
public class CP_LOAD_ATTACKTEAM_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
			ATeamData_list teamDataList = ProtoBuf.SerializerFunc.Deserialize<ATeamData_list>(_MsgBuffer);
            for (int i = 0; i < teamDataList.list.Count; i++)
            {
                if (Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i] == null)
                {
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i] = new ColiseumQueue();
                }
                // Clearing first makes the reply replace the queue rather than extend it; slots
                // beyond the reply's entry count keep their old heroes.
                Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Clear();
                // Zero ids are skipped, so ids 3, 9, 0, 4 give [hero 3, hero 9, hero 4] with no
                // gap.
                if (teamDataList.list[i].heroid1 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid1];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Add(hero1);
                }

                if (teamDataList.list[i].heroid2 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid2];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Add(hero1);
                }
                if (teamDataList.list[i].heroid3 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid3];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Add(hero1);
                }
                if (teamDataList.list[i].heroid4 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid4];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list.Add(hero1);
                }
            }
        }
        else
        {
            DebugEx.Error("return  CP_LOAD_ATTACKTEAM error " + _usErrorcode);
        }
	}

}
