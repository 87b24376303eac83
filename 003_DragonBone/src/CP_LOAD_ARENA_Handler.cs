/*
 * Stores the player's arena info from a successful reply, broadcasts that it loaded, then requests
 * the arena report; an error or empty reply stops the chain here.
 */
using Net;
using ProtoBuf;

public class CP_LOAD_ARENA_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Cmd.ArenaInfo data = null;
            if (null != _MsgBuffer)
            {
                data = _MsgBuffer.Deserialize<Cmd.ArenaInfo>();
            }
            if(data == null)
                return;
            Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo = data;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Challenge_My_Info);
            // The report request goes out only after the info has been stored.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ARENA_REPORT, null);
        }
    }
}
