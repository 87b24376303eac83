/// <summary>
/// 等待界面状态枚举
/// </summary>
public enum NetBusyMsgStyle
{
	/// <summary>
	/// Styles pair with NetBusyShowStep stages; Hide shows no overlay.
	/// </summary>
	Loading = 0,//表现：单锁定，“努力加载，请稍后”	
	OverTime,	//表现：单锁定，“请求超时，请求失败”	
	ReConnect,	//表现：双锁定，“重新连接网络”且“手动取消请求”
	NetException, //表现：双锁定，“异地登陆，必须退出”
	Hide,		//表现：无遮挡，无返回 
}
