/// <summary>
/// Error number that the game server puts in the packet header (NetHead._usErno); handlers compare
/// it as ushort. 0 is success.
/// </summary>
public enum NetErrorCode
{
	GS_SUCCESSED = 0,
	GS_TEAM_DB_INVALID = 1,		//队伍数据无效
}
