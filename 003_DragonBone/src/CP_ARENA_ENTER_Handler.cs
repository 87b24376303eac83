/*
 * Broadcasts Start_Challenge_Level_Btn when a reply succeeds with a buffer; the buffer's contents
 * are never read.
 */
using UnityEngine;
using Cmd;
//应答：是否接受挑战
public class CP_ARENA_ENTER_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_Challenge_Level_Btn);
            }
        }
	}
}
