/*
 * Sends ranking requests to the main server; both methods use the CP_LOAD_RANKING protocol and
 * differ only in requesttype.
 */
using UnityEngine;
using Cmd;

public class RankMG : Singleton<RankMG> {
    /// <summary>
    /// Sent as ints: MY is 1 and ALL is 2.
    /// </summary>
    private enum RankType
    {
        MY=1,
        ALL=2
    }
    public void sendRequestForMyselfRank()
    {
        Ranking_Request packet = new Ranking_Request();
        packet.requesttype = (int)RankType.MY;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_RANKING, packet);
    }

    public void sendRequestForAllRank()
    {
        Ranking_Request packet = new Ranking_Request();
        packet.requesttype = (int)RankType.ALL;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_RANKING, packet);
    }
}
