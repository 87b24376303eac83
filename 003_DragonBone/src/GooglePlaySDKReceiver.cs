/*
 * Connects Google Play in-app billing with the game server's payment check. A single persistent
 * receiver object handles results as single strings: billing setup status, SKU price details, and
 * completed or unfinished orders. Each order is saved to local payment storage and then sent to
 * the server under CP_PLATFORM_PAY. The registered response handler reports success to the charge
 * controller and deletes the saved record, or deletes it on a server error code. checkThePay
 * resends every record still in storage.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GooglePlaySDKReceiver : MonoBehaviour
{
	#region Variable Instance
	/// <summary>
	/// Rebuilt on each non-empty SKU detail result, with one dictionary per value of the top-level
	/// JSON object.
	/// </summary>
	public static List<Dictionary<string,object>> priceInfo = null;
    private static GameObject playGameObject = null;
    private static bool initialized = false;
	private bool isSDKInitSuccess = false;
    private static GooglePlaySDKReceiver _instance = null;
	#endregion
	public static GooglePlaySDKReceiver Instance
    {
		get{
			if( _instance == null )
			{
				_instance = new GooglePlaySDKReceiver();
			}
			return _instance;
		}
    }
    /// <summary>
    /// Order id of the most recent server request. The response handler reads it, so a reply is
    /// always linked to the last order sent.
    /// </summary>
    private static string m_orderId = string.Empty;
		
    /// <summary>
    /// The initialized flag keeps this to one receiver object, and DontDestroyOnLoad keeps it,
    /// along with the handler registered in Awake, across scene loads.
    /// </summary>
    public static void InitializeGameObjects()
    {
        if (!initialized)
        {
            playGameObject = new GameObject("GooglePlaySDKReceiver");
            playGameObject.AddComponent(typeof(GooglePlaySDKReceiver));
            DontDestroyOnLoad(playGameObject);
            initialized = true;
        }
    }
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		EventMG.ProtocolEvent.AddFunc( Net.NetProtocol.CP_PLATFORM_PAY,checkPayResultFirst );
	}
	
	void OnDestroy()
	{	
		// Removing the handler here stops the protocol event from calling into a destroyed
		// component.
		EventMG.ProtocolEvent.DelFunc( Net.NetProtocol.CP_PLATFORM_PAY,checkPayResultFirst );
	}
	
	/// <summary>
	/// inits the iab call back.
	/// </summary>
	/// <param name='callBackStr'>
	/// Call back string.
	/// </param>
	public void initIabCallBack(string callBackStr)
	{
		// Only the exact string "1" marks success; anything else, including empty, clears the
		// flag.
		if(string.Compare(callBackStr,"1")==0)
		{
			
			isSDKInitSuccess = true;
		}else
		{
			isSDKInitSuccess = false;
		}
	}
	#region check the currrent pay success
	/// <summary>
	/// checks the the pay.
	/// </summary>
	public void checkThePay()
	{
		// Each stored entry must be a dictionary with orderId, orderJson and signState keys, which
		// is the shape sendToCheckPayFirst saves.
		Dictionary<string,object> _jsonDic = PlatformMG.Ins.m_PaymentDataMGInstance.payJson();
		if( _jsonDic.Count == 0){
			DebugEx.Info("_jsonDic is null ! don't need check!");
			return;
		}
		foreach( string _key in _jsonDic.Keys)
		{
			Debug.Log ("checkThePay key:"+_key);
			Dictionary<string,object> _tempDic1 = _jsonDic[_key] as Dictionary<string,object>;
			Debug.Log(_tempDic1["orderId"].ToString ());
			Debug.Log(_tempDic1["orderJson"].ToString ());
			sendPlatformPay(_tempDic1["orderId"].ToString (), _tempDic1["orderJson"].ToString (), _tempDic1["signState"].ToString ());
		}
	}
	#endregion
	
	//on get skuDetail success
	public void getSkuDetailSuccess(string skuDetailInfo)
	{
		
		DebugEx.Info("getSkuDetail !!!success");
		// An empty result returns before priceInfo is replaced, so earlier prices stay.
		if(skuDetailInfo.Length == 0)
		{
			DebugEx.Info("getSkuDetail failed!");
			return ;
		}

		priceInfo =new List<Dictionary<string,object>>();
		Dictionary<string,object> _tempDic = MiniJSON.Json.Deserialize(skuDetailInfo) as Dictionary<string,object>;
		foreach(Dictionary<string,object> value in _tempDic.Values){
			priceInfo.Add(value); 
		}
		
        Singleton<GlobalMG>.Ins.m_ChargeController.setGooglePlaySDKPriceInto();
	}
	
	//Check for unSuccessfulOrder
	public void checkUnSuccessfulOrder(string orderInfo)
	{
        if(orderInfo == string.Empty)
        {
			DebugEx.Info("orderInfo is null!");
            return ;
        }
        // The input has the form json}extra}sign. For example, "{a}x}s" splits into "{a", "x" and
        // "s", and the closing brace is added back to the JSON part.
        string[] orderInfo_arry = orderInfo.Split('}');
        string orderJson = orderInfo_arry[0]+"}";
        string extraData = orderInfo_arry[1];
        string signState = orderInfo_arry[2];
        //transmit check pay
        sendToCheckPayFirst(signState, orderJson, extraData);
    }
				
	#region handle the successful Pay info
	public void paySuccessful(string paySuccessfulInfo){
		if(paySuccessfulInfo == string.Empty)
		{
			DebugEx.Info("paySuccessfulInfo is null");
			return ;
		}
        //first just request 
        string[] paySuccessInfo_arry = paySuccessfulInfo.Split('}');
        string orderJson = paySuccessInfo_arry[0] + "}";
        string extraData = paySuccessInfo_arry[1];
        string signState = paySuccessInfo_arry[2];
        sendToCheckPayFirst(signState, orderJson, extraData);
		Dictionary<string,object> order_jsonDic = MiniJSON.Json.Deserialize(orderJson) as Dictionary<string,object>;
        string orderId = order_jsonDic["orderId"].ToString();
		ChargeData _chargeData = Singleton<GlobalMG>.Ins.m_ChargeController.getChargeDataByIDString(order_jsonDic["productId"].ToString());
		string _chargeCurrency = _chargeData.Currency;
		string _chargeID = order_jsonDic["productId"].ToString();
		string _chargeName = _chargeData.RechargeIconName;
		double _chargePrice = Convert.ToDouble(_chargeData.RMBPrice);
		DebugEx.Info("send payment into MAT and Adjust");
		
    }
	#endregion

    /// <summary>
    /// Saving before sending keeps the order on disk until the server reply deletes it, so
    /// checkThePay can resend it if no reply arrives.
    /// </summary>
    public void sendToCheckPayFirst(string orderId, string orderJson, string signState)
    {
		Debug.Log("orderId :"+orderId);
		Debug.Log("orderJson :"+orderJson);
		Debug.Log("signState :"+signState);
		Dictionary<string, object> _tempDic = new Dictionary<string, object>();
		_tempDic.Add("orderId", orderId);
		_tempDic.Add("orderJson", orderJson);
		_tempDic.Add("signState", signState);
		PlatformMG.Ins.m_PaymentDataMGInstance.savePayJsonFile(orderId, _tempDic);
		
		sendPlatformPay(orderId, orderJson, signState);
    }
	
	private void sendPlatformPay(string orderId, string orderJson, string signState)
	{
        m_orderId = orderId;
        MoreMessageSpin.Ins.Show();
        Cmd.BusinessPay_Request _businessPayReq = new Cmd.BusinessPay_Request();
        _businessPayReq.order = orderId;
        _businessPayReq.rep = orderJson;
        _businessPayReq.rep_sign = signState;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_PLATFORM_PAY, _businessPayReq);
	}
    private void checkPayResultFirst(object _data)
    {	
		DebugEx.Info("checkPayResultFirst call back");
        // The first event value is the server error code; any nonzero code drops the stored order
        // so it is not resent.
        ushort _errorCode = (ushort)EventData.First( _data );
        string _orderID = m_orderId;
        if (_errorCode != 0)
        {
            DebugEx.Info("CP_PLATFORM_PAY errorcode :" + _errorCode);
			PlatformMG.Ins.m_PaymentDataMGInstance.DelDataByKey(_orderID);
            return ;
        }
		EventData proData;
		// m_cooOrder is the last order passed to PurchaseAsyn; if present, its ProdPrice and
		// Currency are attached to the success event.
		if(LibGooglePlaySDKInterface.m_cooOrder != null)
		{
			DebugEx.Info("dataEye start send Payment info!");
			proData = new EventData(_orderID, Double.Parse(LibGooglePlaySDKInterface.m_cooOrder["ProdPrice"].ToString()),LibGooglePlaySDKInterface.m_cooOrder["Currency"].ToString());
		}else
		{
			proData = new EventData(_orderID);
		}
        checkPayResult(proData);
    }
	
    private void checkPayResult(object _data)
    {
        Singleton<GlobalMG>.Ins.m_ChargeController.PayResultCallBack(true, _data);
		EventData _template = (EventData)_data;
		
		DebugEx.Info("Payment JSON ID :"+_template.m_FirstObject.ToString());
		
		// The stored record is removed under the event's first value, which is the order id taken
		// from m_orderId.
		PlatformMG.Ins.m_PaymentDataMGInstance.DelDataByKey(_template.m_FirstObject.ToString());
    }
	
}
