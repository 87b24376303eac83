/*
 * Handles the activity reward reply. A nonzero error is only logged; on success the awarded items
 * are shown and Get_Activity_Award_Success is broadcast with the actid read back from the request
 * bytes that were sent.
 */
using Cmd;
using ProtoBuf;
using UnityEngine;
public class CP_EXTRACT_ACTIVITY_Handler : IBaseMsgHandler
{
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode != 0)
		{
			Debug.LogError("CP_EXTRACT_ACTIVITY error  " + _usErrorcode.ToString());
			return;
		}
		if (_MsgBuffer != null)
		{
			ItemList_Response dataBuffer = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
			// The reply carries no activity id, so it comes from deserializing the sent request in
			// _MsgSend.
			Activity_Request activity_Request = SerializerFunc.Deserialize<Activity_Request>(_MsgSend);
			Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(dataBuffer);
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Get_Activity_Award_Success, new Activity_Request
			{
				actid = activity_Request.actid
			}.actid);
		}
	}
}
