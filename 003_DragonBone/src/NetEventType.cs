/// <summary>
/// 网路连接的状态枚举
/// </summary>
public enum NetEventType
{
	Default = 0,

	/// <summary>
	/// Begin values use 1 to 3 and End values use 4 to 6, in the same connect, send, receive order.
	/// </summary>
	BeginConnect = 1,
	BeginSend = 2,
	BeginRecv = 3,

	EndConnect = 4,
	EndSend = 5,
	EndRecv = 6,

	//------

	ErrorInBeginConnect = 7,
	/// <summary>
	/// Error values 7 to 13 follow the begin phase, then the end phase, with ErrorInParseDoMain
	/// placed between them at 10.
	/// </summary>
	ErrorInBeginSend = 8,
	ErrorInBeginRecv = 9,

	ErrorInParseDoMain = 10,
	ErrorInEndConnect = 11,
	ErrorInEndSend = 12,
	ErrorInEndRecv = 13,
	DisConnect = 14,

	SaveSendMsg = 15,
	ErrorOnSendNotRecv = 16,

	NetMsgCmd = 17,     // 收到指令
	NetMsgError = 18,   // 指令错误

}
