/*
 * Rebuilds the player's coliseum defense queues from the server's team list. Entry i of the reply
 * fills m_defenseQueues[i]: the slot is created if null and emptied. It is then given the heroes
 * for heroid1 to heroid4 in that order, looked up in m_PlayerData.m_RoleDatas by id.
 */
using Cmd;

//接收己方防守队列:元征 擂台
public class CP_LOAD_ARENAROLETEAM_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            KTeamData_list teamDataList = ProtoBuf.SerializerFunc.Deserialize<KTeamData_list>(_MsgBuffer);
            for (int i = 0; i < teamDataList.list.Count; i++)
            {
                if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i] == null)
                {
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i] = new ColiseumQueue();
                }
                // Clearing first makes the reply replace the queue rather than extend it; slots
                // beyond the reply's entry count are not touched and keep their old heroes.
                Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Clear();
                // A zero id marks an empty place and is skipped, so ids 12, 0, 7, 0 give the queue
                // [hero 12, hero 7].
                if (teamDataList.list[i].heroid1 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid1];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Add(hero1);
                }

                if (teamDataList.list[i].heroid2 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid2];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Add(hero1);
                }
                if (teamDataList.list[i].heroid3 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid3];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Add(hero1);
                }
                if (teamDataList.list[i].heroid4 != 0)
                {
                    RoleData hero1 = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[teamDataList.list[i].heroid4];
                    Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Add(hero1);
                }
            }
        }
        else
        {
            DebugEx.Error("return CP_LOAD_ARENAROLETEAM error " + _usErrorcode);
        }
	}

}
