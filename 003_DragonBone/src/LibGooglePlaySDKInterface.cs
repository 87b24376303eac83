/*
 * Android-side platform interface for Google Play. It creates the receiver object, gets the
 * current Unity activity, and calls Java methods on it to set up billing and VK and to request SKU
 * details and purchases. Results arrive later through the receiver, so each method returns
 * m_CurrentResult at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class LibGooglePlaySDKInterface:PlatformBaseInterface
{
	public PlateformResult m_CurrentResult = null;
	private AndroidJavaObject m_activity = null;
	/// <summary>
	/// The m_cooOrder.
	/// </summary>
	public static Dictionary<string, object> m_cooOrder;
	/// <summary>
	/// init vk 
	/// </summary>
	private string VkAppid = "VK_APP_ID";
	/// <summary>
	/// Sets m_activity, which every later Java call uses, so this must run first through
	/// InitializePlatform.
	/// </summary>
	private void initAndroidEnv()
	{
		
		GooglePlaySDKReceiver.InitializeGameObjects();
		
		AndroidJavaClass _jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_activity = _jc.GetStatic<AndroidJavaObject>("currentActivity");
        m_activity.Call("initIabHelper");
		
		//init vk
		m_activity.Call("initVk",new object[]{VkAppid});
	}
	
	
	public override PlateformResult InitializePlatform(){
		initAndroidEnv();
		Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.SetPidAndSrvAdressInit(PlatformMG.ReadPlatformStr());
		return m_CurrentResult;
	}
	
	public override PlateformResult GetSkuDetail(List<string> _idList){
			
		string _tempString = string.Empty;
		// Joins ids with '|' and drops the trailing one, for example ["a","b"] gives "a|b|" and
		// then "a|b".
		for (int i=0; i<_idList.Count; i++) {
			_tempString += _idList[i];
			_tempString += "|";
		}
		string _skuIdList = _tempString.Substring( 0, _tempString.Length - 1);
		DebugEx.Info(_tempString);
		m_activity.Call("setSkuIdList",_skuIdList);
		return m_CurrentResult;
	}
	
	public override PlateformResult PurchaseAsyn(object data){
		
		DebugEx.Info("PurchaseAsyn");
		if (data == null)
        {
            Debug.LogError("PurchaseAsyn data is null!");
			return m_CurrentResult;
        }
        Dictionary<string, object> connectJsonDic = data as Dictionary<string, object>;
        // Kept statically so the receiver can read ProdPrice and Currency when the server confirms
        // payment.
        m_cooOrder = connectJsonDic;
        //stick with rules
        string _tempOrderId = connectJsonDic["OrderID"].ToString();
        string _tempProductId = connectJsonDic["IDString"].ToString();
		
		DebugEx.Info("orderId:"+_tempOrderId);
		DebugEx.Info("sku:"+_tempProductId);

		// The Java method takes the product id first and the order id second.
		m_activity.Call("IabPay",new object[]{_tempProductId,_tempOrderId});
		
		 return m_CurrentResult;
	}
	
	
	public override AndroidJavaObject mainActivity(){
		return m_activity;
	}
}
