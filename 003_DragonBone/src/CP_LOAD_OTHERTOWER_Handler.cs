/*
 * Copies each tower's entry count, reset count and entry cooldown stamp from the reply into the
 * maze data, then broadcasts a maze update.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_LOAD_OTHERTOWER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.OtherTower_List _msg = _MsgBuffer.Deserialize<Cmd.OtherTower_List>();
            foreach (var cur in _msg.list)
            {
                // Only towers already in the dictionary are updated, keyed by tower index; unknown
                // towers in the reply are skipped, not added.
                if (Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos.ContainsKey(cur.toweridx))
                {
                    Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[cur.toweridx].TriedTime = cur.enter;
                    Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[cur.toweridx].ResetTime = cur.reset;
                    Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[cur.toweridx].EnterCDStamp = cur.cdtime;
                }
            }
            // The update is broadcast only on success; errors leave both the data and the UI
            // untouched.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Brave_Maze_Update);
            return;
        }
        
    }
}
