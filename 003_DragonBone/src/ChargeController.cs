/*
 * Runs token purchases and holds the list of items that can be bought. Initialize creates a
 * persistent object, subscribes to the charge success and in-process events, reads the retry
 * interval and loads the items from the ReCharge JSON config into DataCenter. A purchase starts in
 * ChargeSelectItem, which sends an order request, goes through the platform payment, and reaches
 * PayResultCallBack, which asks the server to check the order. While the server reports the order
 * as still in process, ChargeCheckAgain schedules resends and counts them in CheckAgainCount,
 * until a success resets the count or the configured limit is reached.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;
using Cmd;

public class ChargeController : MonoBehaviour, IChargeController 
{
    ChargeItemSlot                          currentSlot;
    /// <summary>
    /// Payment result kept so that a delayed retry resends the same order check.
    /// </summary>
    object                                  currentCheckData;
    int                                     CheckAgainCount;
    /// <summary>
    /// Seconds between retries, taken from the RechargeRequestTime setting.
    /// </summary>
    int                                     CheckInterval;
    static GameObject                       _Obj;

    public static ChargeController Initialize()
    {
        _Obj = new GameObject();
        ChargeController res = _Obj.AddComponent<ChargeController>();
        // DontDestroyOnLoad keeps the object, and its listeners, across scene loads.
        DontDestroyOnLoad(res);
        _Obj.name = "ChargeController";
        res.init();
        res.SetChargeList();
        return res;
    }
    
    public static void Release()
    {
        DestroyObject(_Obj);
    }

    void init()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Charge_Token_Success, ChargeTokenSucc);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Charge_Token_In_Processed, ChargeCheckAgain);
        CheckInterval = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("RechargeRequestTime").Value);
    }

    /// <summary>
    /// IDs in the list count as already charged, so IsFirstCharge becomes false for them and true
    /// for every other item.
    /// </summary>
    public void setChargeFirstInfo(List<int> _noFirstChargeIdList)
    {
        foreach (ChargeData iter in Singleton<DataCenter>.Ins.m_ChargeList)
        {
            iter.IsFirstCharge = !_noFirstChargeIdList.Contains(iter.ID);
        }
    }

    /// <summary>
    /// Without an argument, rebuilds the items from the ReCharge config, whose keys are numeric
    /// item IDs. A missing field throws from the dictionary indexer, and a non-numeric value throws
    /// from Parse. With a list, only m_ChargeList is replaced and both ID lists stay as they were.
    /// </summary>
    public void SetChargeList( List<ChargeData> list = null)
    {
        if (list == null)
        {
            List<ChargeData> _Datas = new List<ChargeData>();
            _Datas.Clear();
            List<int> IDlist = new List<int>();
            IDlist.Clear();
            List<string> IDStringlist = new List<string>();
            IDStringlist.Clear();
            Dictionary<string, object> m_ChargeList = Singleton<JsonConfigReader>.Ins.GetConfigDict(JsonConfigReader.JsonConfigFile.ReCharge);
            foreach (KeyValuePair<string, object> kv in m_ChargeList)
            {
                Dictionary<string, object> dict = kv.Value as Dictionary<string, object>;
                DebugEx.Info("chargeController Key:" + kv.Key.ToString());
                ChargeData item = new ChargeData();
                item.ID = int.Parse(kv.Key.ToString());
                item.RechargeDesc = dict["RechargeDesc"].ToString();
                item.RechargeIconAtlas = dict["RechargeIconAtlas"].ToString();
                item.RechargeIconName = dict["RechargeIconName"].ToString();
                item.RechargeName = dict["RechargeName"].ToString();
                item.ShowPrice = dict["ShowPrice"].ToString();
                item.RMBPrice = float.Parse(dict["RMBPrice"].ToString());
                item.TokenNum = int.Parse(dict["TokenNum"].ToString());
                item.IDString = dict["IDString"].ToString();
				item.CurrencyAtlas = dict["CurrencyAtlas"].ToString();
				item.CurrencyIcon = dict["CurrencyIcon"].ToString();
                item.PurchaseTimes = int.Parse(dict["PurchaseTimes"].ToString());
                item.GoldNumber = int.Parse(dict["GoldNumber"].ToString());
                item.MonthCardDay = int.Parse(dict["MonthCardDay"].ToString());
                item.Currency = dict["Currency"].ToString();
                item.IsFirstCharge = true;
                _Datas.Add(item);

                // The three lists are filled in one order, so index i names the same item in each.
                IDlist.Add(item.ID);
                IDStringlist.Add(item.IDString);
            }

            Singleton<DataCenter>.Ins.m_ChargeList = _Datas;
            Singleton<DataCenter>.Ins.m_ChargeIdList = IDlist;
            Singleton<DataCenter>.Ins.m_GPChargeIdList = IDStringlist;
        }
        else
        {
            Singleton<DataCenter>.Ins.m_ChargeList = list;
        }
    }

    public ChargeData getChargeDataByIDString(string IDString)
	{
		foreach (ChargeData iter in Singleton<DataCenter>.Ins.m_ChargeList)
		{
			if(IDString == iter.IDString)
			{
				return iter;
			}
		}

		return null;
	}

    /// <summary>
    /// For each item whose IDString equals a store productId, the store's price and title overwrite
    /// the configured ones. The price string must parse as a float, and when several entries match,
    /// the last one wins.
    /// </summary>
    public void setGooglePlaySDKPriceInto()
    {
		foreach (ChargeData iter in Singleton<DataCenter>.Ins.m_ChargeList)
		{
            foreach (Dictionary<string, object> itr in GooglePlaySDKReceiver.priceInfo )
            {
                if (iter.IDString == itr["productId"].ToString())
                {
                    DebugEx.Info("GooglePlay商品ID:" + itr["productId"].ToString());
                    iter.ShowPrice = itr["price"].ToString();
                    iter.RMBPrice = float.Parse(itr["price"].ToString());
                    iter.RechargeName = itr["title"].ToString();
                    
                }   
            }
		}
		DebugEx.Info("setHuaWeiSDKPriceInto finished!");
    }

    /// <summary>
    /// Returns 0 when no item has this ID.
    /// </summary>
    public int GetMonthCardDayNum(int iProductID)
    {
        int iMonthCardDays = 0;

        foreach (ChargeData iter in Singleton<DataCenter>.Ins.m_ChargeList)
        {
            if (iProductID == iter.ID)
            {
                return iter.MonthCardDay;
            }
        }

        return iMonthCardDays;
    }

    /// <summary>
    /// The spinner shown here is hidden by the order reply handler, which reads currentSlot back to
    /// start the platform payment.
    /// </summary>
    public void ChargeSelectItem(ChargeItemSlot slot)
    {
        currentSlot = slot;
        MoreMessageSpin.Ins.Show();
        Cmd.BusinessOrder_Request req = new Cmd.BusinessOrder_Request();
        req.formid = Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.GetCurrentPid();
        req.goodsidx = currentSlot.mChargeData.ID;
        req.goodscount = 1;
        req.productidx = currentSlot.mChargeData.IDString;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.BusinessOrder_Request>(NetProtocol.CP_PLATFORM_ORDER, req);
    }

    public ChargeItemSlot GetCurrentChargeItemSlot()
    {
        return currentSlot;
    }

    public void PayResultCallBack(bool ifSuccess, object data)
    {
        if (ifSuccess)
        {
            // Kept before sending so that retries reuse it; m_FirstObject must hold the order
            // string.
            currentCheckData = data;
            Cmd.BusinessCheck_Request req = new Cmd.BusinessCheck_Request();
            EventData eventData = (EventData)data;
            req.order = (string)eventData.m_FirstObject;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<BusinessCheck_Request>(NetProtocol.CP_PLATFORM_CHECK, req);

			//send payment event
			//m_FirstObject, m_SecondObject, m_ThirdObject.
			if(eventData.m_FirstObject != null && eventData.m_SecondObject != null && eventData.m_ThirdObject != null)
			{
				Debug.Log(eventData.m_FirstObject);
				Debug.Log(eventData.m_SecondObject);
				Debug.Log(eventData.m_ThirdObject);
				DataEyeMG.DCVirtualCurrencyPaymentSuccess((string)eventData.m_FirstObject, (double)eventData.m_SecondObject, (string)eventData.m_ThirdObject, string.Empty);

				MATSdkGM.MeasurePurchaseEvent((string)eventData.m_FirstObject, (string)eventData.m_ThirdObject, "productId default", "productName default", (double)eventData.m_SecondObject);
				DebugEx.Info("send payment into DataEye and MAT");
			}

        }
        else
        {
            MoreMessageSpin.Ins.Hide();
        }
    }

    /// <summary>
    /// Runs when the server check reports the order as still in process. With RechargeRequestNum
    /// set to 3, failures at counts 0, 1 and 2 each schedule a resend, and the fourth failure hides
    /// the spinner and resets the count, so at most four checks are sent.
    /// </summary>
    void ChargeCheckAgain()
    {
        int iMaxAgain = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("RechargeRequestNum").Value);
        if (CheckAgainCount < iMaxAgain)
        {
            // Invoke calls the method by name after CheckInterval seconds.
            Invoke("PayResultCallBackAgain", CheckInterval);
        }
        else
        {
            MoreMessageSpin.Ins.Hide();
            CheckAgainCount = 0;
        }
    }

    void ChargeTokenSucc()
    {
        // A confirmed charge ends the retry sequence.
        CheckAgainCount = 0;
    }

    void PayResultCallBackAgain()
    {
        PayResultCallBack(true, currentCheckData);
        CheckAgainCount++;
    }
}
