using System.Collections.Generic;

using Cmd;



public interface IPlayDataController
{
	//数据使用归类;玩家层->战场层
	/// <summary>
	/// Inits the data.
	/// 初始化玩家数据
	/// 玩家宝箱room信息
	/// </summary>
	void InitData();

	void ClearAllItems();
	/// <summary>
	/// Returns an int, not a bool.
	/// </summary>
	int IsExistHero(int itemId);
	int IsCreateHero(int itemId);
	/// <summary>
	/// num defaults to 1.
	/// </summary>
	void DeleteItemFromItemID ( int itemID, int num = 1);
	void DeleteItemFromConfigID( int configId, int num);
	/// <summary>
	/// ConsumeConfigID 0 is the default, used when no config item applies.
	/// </summary>
	bool GetResourceIsEnoughOrNot(ResourceType type,int cost,int ConsumeConfigID = 0);

    /// <summary>
    /// 当物品不够时，弹窗控制函数。如果需要弹窗函数为null，会弹出确定取消通用选择框调用回调函数
    /// </summary>
    /// <param name="type"></param>
    /// <param name="cost"></param>
    /// <param name="isPop"></param>
    /// <param name="ConsumeConfigID"></param>
    /// <param name="dele">灌入的回调函数</param>
    /// <returns></returns>
    bool GetResourceIsEnoughOrNotAndPopBox(ResourceType type, int cost, bool isPop = false, int ConsumeConfigID = 0, MsgPanelBoxDelegate dele = null);

	/// <summary>
	/// iSavePos 0 is the default storage position.
	/// </summary>
	int GetItemNumByConfigId(int configId, int iSavePos = 0);
	/// <summary>
	///  return IEnumerable or List<ItemData> or ItemData[]
	/// </summary>
	List<ItemData> GetItemListByLv(ItemDataMemberType type,ItenMainType _ItemType, int value, int iSavePos = 0);

    /// <summary>
    /// Returns the role after equipment from data is applied.
    /// </summary>
    RoleData InitHeroEquipment(RoleData role, ItemList_Response data);

	/// <summary>
	/// Stores the item and count that GetCurrentUseItemId and GetCurrentUseItemNum return.
	/// </summary>
	void SetCurrentUseItem(int itemid, int num);
	int GetCurrentUseItemNum();
	int GetCurrentUseItemId();
	void UseItem(int itemId, int num);

    ItemData GetItemDataById(int _ItemID);

    int GetCurrencyNum(ResourceType type);
    bool GetCurrencyItemIExeist(ResourceType type);
    void SetCurrencyNum(ResourceType type, int num);

}
