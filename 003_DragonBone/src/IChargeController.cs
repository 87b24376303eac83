using System.Collections.Generic;



///<summary>
///充值控制器
///</summary> 

public interface IChargeController
{
    //初始化首次充值的显示
    void setChargeFirstInfo(List<int> _noFirstChargeIdList);

	/// <summary>
	/// 服务器 chargelist.xml     以前id 1 30 60 129 300 680 1280
	/// chargelist_en.xml
	/// </summary>
	/// <param name="list"></param>
	void SetChargeList(List<ChargeData> list = null);
	void ChargeSelectItem(ChargeItemSlot slot);
	void PayResultCallBack(bool ifSuccess, object data);

    //设置Google Play SDK 价格
    void setGooglePlaySDKPriceInto();

	ChargeItemSlot GetCurrentChargeItemSlot();

    ChargeData getChargeDataByIDString(string IDString);
}
