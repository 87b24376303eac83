/*
 * Stores a successful rule reply in m_ArenaRule before broadcasting Load_ArenRule, so listeners
 * read the new rules; error codes and null buffers are ignored without a log.
 */
using Cmd;
//请求规则
public class CP_LOAD_ARENARULE_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
		{
            if (_MsgBuffer != null)
            {
                ArenaRule_Response arenaRule = ProtoBuf.SerializerFunc.Deserialize<ArenaRule_Response>(_MsgBuffer);
                Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule = arenaRule;
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_ArenRule);
            }
        }
	}
}
