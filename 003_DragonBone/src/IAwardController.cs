using System.Collections.Generic;

using Cmd;



/// <summary>
/// 公共的奖励控制器
/// </summary>
public interface IAwardController 
{
	/// <summary>
	/// 获得奖励时道具的暂存区
	/// </summary>
	void SetAwardItemList(List<ItemData_Response> list);
	/// <summary>
	/// Returns the list held by SetAwardItemList.
	/// </summary>
	List<ItemData_Response> GetAwardItemList();

	/// <summary>
	/// 通过新的物品数据来源的获得奖励界面
	/// </summary>
	/// <param name="response_data"></param>
	void ShowAwardFromSrv(List<ItemData_Response> response_data);

	/// <summary>
	/// Overload that takes the whole server response rather than the item list.
	/// </summary>
	void ShowAwardFromSrv(ItemList_Response reponse_data);

	/// <summary>
	/// 展示物品列表的公共函数
	/// </summary>
	/// <param name="list"></param>
	/// <param name="isAutoClose">是否自动关闭</param>
	void ShowAwardByItemList(List<ItemData_Response> list, bool isAutoClose = false);
}
