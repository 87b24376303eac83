/*
 * Tallies kills per NPC config ID and sends them to the main server in one KillAction_List
 * message. The tally is then cleared, so the next send starts empty; an empty tally still sends an
 * empty list.
 */
using UnityEngine;
using System.Collections.Generic;
public class KillCount : Singleton<KillCount>
{
    Dictionary<int, int> m_KillNPCInfos = new Dictionary<int, int>();

    public void SaveInfo(int iConfigID)
    {
        if (m_KillNPCInfos.ContainsKey(iConfigID))
        {
            m_KillNPCInfos[iConfigID] ++;
        }
        else
        {
            m_KillNPCInfos.Add(iConfigID, 1);
        }
    }

    public void SendInfo()
    {
        Cmd.KillAction_List msg = new Cmd.KillAction_List();
        foreach (KeyValuePair<int, int> info in m_KillNPCInfos)
        {
            Cmd.KillAction data = new Cmd.KillAction();
            data.target = info.Key;
            data.count = info.Value;
            msg.list.Add(data);
        }
        NetMG.Ins.SendToMainSrv<Cmd.KillAction_List>(Net.NetProtocol.CP_KILL_ACTION, msg);
        m_KillNPCInfos.Clear();
    }
}
