using System;

/// <summary>
/// Progress for one event condition. The event counts as met when currentValue reaches FinishValue
/// by the server's rules.
/// </summary>
public class NewActivityCondition {
   
	// 条件类型
	public int		Type;
	// 条件目标
	public int		Target;
	// 终结值
	public int		FinishValue;
	// 初始值
	public int		initValue;
	// 当前计数
	public int		currentValue;
}
