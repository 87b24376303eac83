/// <summary>
/// 等待界面阶段枚举，每个阶段挂载以下两个状态值
/// </summary>
public enum NetBusyShowStep
{
	/// <summary>
	/// Each stage carries one of the NetBusyMsgStyle values.
	/// </summary>
	Hide = 0,//结束乐（隐藏）
	WaitingBlock,//谨慎观察(锁屏等待)
	ShowLoading,//显示加载(出现无遮挡loading等待圈)
}
