/// <summary>
/// 字符串类型
/// </summary>
public enum StringType
{
	ResUpdateURL = 0,       //资源更新地址
	NewVersionURL,          //跳转到新版本下载页面
	NoticeURL,              //游戏公告
	/// <summary>
	/// count equals the number of URL kinds, 3, while it remains last.
	/// </summary>
	count
}
