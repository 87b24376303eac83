/*
 * Decides whether the arena report list holds anything new and drives the report red point. The
 * newest time is taken from the first list entry, or 0 for an empty list. That time is compared
 * with m_latestReportTime, and only a newer time replaces the stored list.
 */
using Cmd;
//接收战报列表：
public class CP_LOAD_ARENA_REPORT_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode != 0)
        {
            DebugEx.Info("on CP_LOAD_ARENA_REPORT_Handler server return error: " + _usErrorcode);
            return;
        }
        // 这里反序列化Server返回的消息，存入数据模块中，发事件通知对应的界面。
        if (_MsgBuffer == null)
        {
			DebugEx.Info("on CP_LOAD_ARENA_REPORT_Handler server MsgBuffer is null!");
            return;
        }
        ArenaReport_List arenaReportList = ProtoBuf.SerializerFunc.Deserialize<ArenaReport_List>(_MsgBuffer);
        // With nothing stored yet, the list is taken as it is and the red point is raised, even
        // when the list is empty.
        if (Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaReport == null)
        {
            Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaReport = arenaReportList;
            Singleton<DataCenter>.Ins.m_ChallengeData.m_latestReportTime = arenaReportList.list.Count > 0 ? arenaReportList.list[0].time : 0;
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Battle_Report_Red_Point, true);
        }
        else
        {
            int m_latestUnreadTime = arenaReportList.list.Count > 0 ? arenaReportList.list[0].time : 0;//获取最新战报时间
            // E.g. a stored time of 1000 and a first entry at 1200 replace the list and raise the
            // red point; 1000 or less keeps the old list and clears the point.
            if (Singleton<DataCenter>.Ins.m_ChallengeData.m_latestReportTime < m_latestUnreadTime)//判断是否有新战报
            {
                Singleton<DataCenter>.Ins.m_ChallengeData.m_latestReportTime = m_latestUnreadTime;
                Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaReport = arenaReportList;
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Battle_Report_Red_Point, true);
            }
            else
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Battle_Report_Red_Point, false);
            }
        }
    }
}
