/*
 * Shows the weekly arena reward items from a successful reply, then sets the stored weekaward to
 * 0; error codes and null buffers change nothing.
 */
using UnityEngine;
using Cmd;
//接受每周奖励
public class CP_ARENA_WEEKAWARD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                ItemList_Response items = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);

				Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(items);

                Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.weekaward = 0;
            }
        }
	}

}
