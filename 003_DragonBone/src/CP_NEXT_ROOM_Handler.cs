/*
 * On a success code it sends the next-room-enter event to the client logic; any other code does
 * nothing.
 */
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_NEXT_ROOM_Handler : IBaseMsgHandler
{

	//  HandleMsg 
	public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
	{
		if (_usErrorcode == (ushort)ErrorCode.ERR_SUCCEED)
		{
			ClientLogic.Ins.SendEventToLogic(CombatEvent.ON_Next_Room_Enter);
		}
	}
}
