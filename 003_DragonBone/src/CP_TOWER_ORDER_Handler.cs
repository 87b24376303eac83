/*
 * Implements IBaseMsgHandler for tower-order replies, taking an error code, the reply bytes and
 * optional sent bytes.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;
using Net;

public class CP_TOWER_ORDER_Handler  : IBaseMsgHandler
{
	public CP_TOWER_ORDER_Handler() { }
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuff, byte[] _MsgSend = null)
	{
	
	}
}
