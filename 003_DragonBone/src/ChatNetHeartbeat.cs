/*
 * Sends a chat-server keepalive repeatedly, every ChatHeartbeatInterval seconds from the settings
 * table, with the first send one interval after Start.
 */
using UnityEngine;

public class ChatNetHeartbeat : MonoBehaviour {

	private int _HeartbeatInterval;

	void Start () {
	    _HeartbeatInterval = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ChatHeartbeatInterval").Value);
		InvokeRepeating("SendChatNetHeartbeat",_HeartbeatInterval,_HeartbeatInterval);
	}

	private void SendChatNetHeartbeat()
	{
		BaseMonoMG<NetMG>.Ins.SendToChatSrv<object>(Net.NetProtocol.TP_USER_KEEPALIVE,null);
	}
}
