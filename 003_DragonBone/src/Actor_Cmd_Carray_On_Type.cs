// 角色控制命令的顺序队列类型
public enum Actor_Cmd_Carray_On_Type
{
	/// <summary>
	/// These values choose how a new command interacts with the running command and the queued
	/// ones.
	/// </summary>
	None = 0,						// 当前命令被忽略的时候，播放Idle动作
	Ignor = 1,						// 角色对命令无反应，继续执行当前命令
	Stop_Current = 2,				// 角色停止当前动作，执行命令
	Clean_Current = 3,				// 角色清空当前命令，执行命令
	Stop_Current_Clean_All = 4,		// 角色停止当前动作，清空命令库，执行命令
	Push_Front = 5,					// 角色插入队列头部，不打断当前命令，当前动作结束后执行
	Push_Front_Clear_All = 6,		// 角色插入队列头部，不停止当前命令，当前动作结束后执行清空命令库
	Push_Back = 7,					// 角色插入队列尾部，不打断当前命令，尾部命令队列
}
