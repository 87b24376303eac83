/*
 * Stores the coliseum challenge list from a successful reply in m_Challenge_list. It then
 * broadcasts On_Refresh_ChallengeList and On_Get_Coliseum_Data in that order, both after the data
 * is in place. A null buffer or a nonzero error code is only logged.
 */
using Cmd;

//接收对战列表:元征 擂台
public class CP_LOAD_CHALLENGEOBJ_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                DebugEx.Error("CP_LOAD_CHALLENGEOBJ _Msg is Null");
                return;
            }
            Challenge_list challenge_list = ProtoBuf.SerializerFunc.Deserialize<Challenge_list>(_MsgBuffer);
            Singleton<DataCenter>.Ins.m_ColiseumData.m_Challenge_list = challenge_list;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Refresh_ChallengeList);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Get_Coliseum_Data);
        }
        else
        {
            DebugEx.Error("return  CP_LOAD_CHALLENGEOBJ error " + _usErrorcode);
        }
	}

}
