/*
 * On success, stores the server's score in ChallangScore. It then reads the fight result back from
 * the request that was sent and passes it to ClientLogic as Network_Received_Level_result.
 */
using Cmd;
using UnityEngine;

// 发送战斗结果
public class CP_ARENA_RESULT_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
		{
			if (_MsgBuffer != null)
			{
				ArenaResult_Response respon = ProtoBuf.SerializerFunc.Deserialize<ArenaResult_Response>(_MsgBuffer);
				ArenaResult_Request request = ProtoBuf.SerializerFunc.Deserialize<ArenaResult_Request>(_MsgSend);

				Singleton<DataCenter>.Ins.m_CombatData.ChallangScore = respon.score;

				ClientLogic.Ins.SendEventToLogic(CombatEvent.Network_Received_Level_result, 0, request.result);
			}
		}
	}
}
