/// <summary>
/// 任务类型
/// </summary>
public enum QuestMode
{//任务类型
	/// <summary>
	/// Default is 0, for an unknown mode.
	/// </summary>
	Default = 0,
	Main,//主线任务
	Sub,//子任务
	Daily,//每日任务
	Activity,//活动任务
	Vitality,//周常任务
};
