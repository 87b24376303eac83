/*
 * Deserializes the player's own ArenaPlayerData from a successful reply and replaces
 * m_ArenaPlayerData with it; other codes are logged and leave the stored data as it was.
 */
using Cmd;

//接收自身信息:元征 擂台
public class CP_LOAD_ARENAROLEINFO_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
		{
            DebugEx.YDebug("UpdateSelfInfoSrv");
            ArenaPlayerData arenaPlayerData = ProtoBuf.SerializerFunc.Deserialize<ArenaPlayerData>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaPlayerData = arenaPlayerData;
		}
        else
        {
            DebugEx.Error("return  CP_LOAD_ARENAROLEINFO error "+_usErrorcode);

        }
	}

}
