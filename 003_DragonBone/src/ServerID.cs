/// <summary>
/// 游戏数据，聊天数据，虚拟场数据三者合一的具体操作
/// </summary>
public enum ServerID
{
	MainSrv = 1,
	ChatSrv = 2,
	RoomSrv = 3,

	/// <summary>
	/// VirtualSrv is 10, leaving a gap after RoomSrv = 3.
	/// </summary>
	VirtualSrv  = 10,
}
