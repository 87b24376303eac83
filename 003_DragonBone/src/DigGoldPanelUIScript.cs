/*
 * Drives the dig-gold panel: it shows the digs left today against a VIP-dependent limit, checks
 * the item cost of the next dig and asks the server to dig. On the reply it pops a reward alert,
 * updates local gold, items and the dig count, and redraws. When VIP data is not loaded yet, Start
 * requests it and drawing waits until OnRecieveVIPData stores it. RefreshData must run before
 * RefreshUI, since both read the dig count and RefreshData increments it.
 */
using UnityEngine;
public class DigGoldPanelUIScript : MonoBehaviour {
	public UILabel NumLabel; //可挖矿次数
	public UILabel m_vipNumLabel;  //vip可挖矿次数
	public UILabel m_VipLable; //vip挖矿标签
	public UILabel m_GoldVipLable; //vip挖矿标签
	public GameObject CloseBtn;
	public GameObject DigGoldBtn; //挖矿按钮
	public GameObject DigGoldInfo; //挖矿信息
	public GameObject DigGoldVip; //抓矿万岁
	public GameObject systemInfo; //系统信息
		
	private int m_DigGoldDayTime;
	private int m_DigGoldNum;
	private string m_NumStr;

	// Use this for initialization
	void Awake () {
		setPanelLabel();
		// Read after setPanelLabel so it holds the localized text, which RefreshUI later uses as a
		// format string for remaining and total digs.
		m_NumStr = NumLabel.text;
		Singleton<NotificationMG>.Ins.AddListener<Cmd.VIPData>(AllEvent.VIP_Recieve_VIP_Data,OnRecieveVIPData);
	}

	void Start(){
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
		UIEventListener.Get(DigGoldBtn).onClick = OnDigGoldBtnClicked;
		// Daily dig limit from the VIP controller, compared with VipData.diggoldcount in the click
		// handler and in RefreshUI.
		m_DigGoldDayTime = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.DigGoldDayTime);
		EventMG.ProtocolEvent.AddFunc( Net.NetProtocol.CP_EXTRACT_DIGGOLD, OnRevertDigGold);	
        if(Singleton<DataCenter>.Ins.m_PlayerData.VipData == null)
        {
				BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>( Net.NetProtocol.CP_LOAD_VIP,null );
				return;
        }	
		RefreshUI();
	}

	void setPanelLabel(){
		//初始化静态标签
		DigGoldBtn.transform.Find("DigLable").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_40_01");
		m_VipLable.text = Localization.instance.Get("prefabs_40_02");
		systemInfo.transform.Find("NameLabel").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_40_03");
		systemInfo.transform.Find("DesLabel").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_40_04");
		NumLabel.text = Localization.instance.Get("prefabs_40_05");
		m_vipNumLabel.text = Localization.instance.Get("prefabs_40_06");
		m_GoldVipLable.text = Localization.instance.Get("prefabs_40_07");
	}

	void OnDestroy () {
		Singleton<NotificationMG>.Ins.RemoveListener<Cmd.VIPData>(AllEvent.VIP_Recieve_VIP_Data,OnRecieveVIPData);
		EventMG.ProtocolEvent.DelFunc( Net.NetProtocol.CP_EXTRACT_DIGGOLD, OnRevertDigGold);	
	}

	void OnCloseBtnClicked(GameObject go){
		Destroy(transform.gameObject);
	}

	void OnDigGoldBtnClicked(GameObject go){
		// Once the day's digs are used up, the VIP panel opens instead of a request being sent.
		if(Singleton<DataCenter>.Ins.m_PlayerData.VipData.diggoldcount >= m_DigGoldDayTime){
			UiFactory.Ins.ShowUI(UiPrefabName.VIPPanel,true,true,UIEffectType.SwitchIn,true);
			return;
		}

		//检测消耗
		DigGoldConfig digGoldConfig = Singleton<ConfigMG>.Ins.m_DigGoldTable
			.GetConfigByKey(530000001 + Singleton<DataCenter>.Ins.m_PlayerData.VipData.diggoldcount);

		// The cost row is keyed by 530000001 plus the digs already made today, e.g. 2 digs made
		// reads key 530000003; when the resource check fails, no request is sent.
		if(!Singleton<GlobalMG>.Ins.m_PlayDataController
			.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM,digGoldConfig.ConsumeItemNum, true, digGoldConfig.ConsumeItemID)){
			return;					
		}
		//向服务器提取金币
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(Net.NetProtocol.CP_EXTRACT_DIGGOLD, null);

	}

	void OnRevertDigGold(System.Object _Obj){
		//收到返回信息
		ushort result = (ushort)EventData.First( _Obj );
		if( result != 0 )
		{
			//出现错误
			return;
		}
		
		byte[] buffer = (byte[])EventData.Second( _Obj );
		if( buffer == null )
		{	
			return;
		}
		Cmd.ItemList_Response ilr = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>( buffer );
		if(ilr.list.Count == 1){ //理论上是1个
			// The server returns the new gold total, so subtracting the gold held locally gives
			// the amount dug.
			int _DigGoldNum = ilr.list[0].itemnum - Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD); //挖到金币数量
			// Integer quotient against the base amount set in RefreshUI: a quotient of 1 shows the
			// plain amount, otherwise base 1000 and 2000 dug show as 1000*[ffba00]2[-], where the
			// bracket tags colour the multiplier.
			if(_DigGoldNum / m_DigGoldNum == 1 ){
				//没有vip翻倍
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100097, _DigGoldNum.ToString(), false, false), null, null );

			}else{
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100098, m_DigGoldNum.ToString() + "*[ffba00]" + (_DigGoldNum / m_DigGoldNum).ToString() + "[-]", false, false), null, null );
			}
			
			// Overwritten with the dug amount before the broadcast, so listeners receive the gain
			// rather than the server's total.
			ilr.list[0].itemnum = _DigGoldNum;
			//保存金币
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, ilr.list[0]);
		}
		//更新数据
		RefreshData();
		//更新界面参数
		RefreshUI();
	}
	/// <summary>
	/// 挖到金币后设置界面参数
	/// </summary>
	void RefreshUI(){
		int _digCount = Singleton<DataCenter>.Ins.m_PlayerData.VipData.diggoldcount;

		// At the limit, the cost and gold info are hidden in favour of the VIP block, and the
		// button swaps which label child is visible.
		if(_digCount >= m_DigGoldDayTime){
			DigGoldInfo.SetActive(false);
			DigGoldVip.SetActive(true);
			UnityUtility.SetChildObjectVisible(DigGoldBtn,"DigLable",false);
			UnityUtility.SetChildObjectVisible(DigGoldBtn,"VipLable",true);
		}else{
			m_DigGoldNum = UnityUtility.GetCorpsLevelGigGoldNum(
				Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel); //拔取当前震旦学院等级，金币生产数量（无vip加成）
			UnityUtility.SetChildObjectValue(DigGoldInfo,"DiamondLabel",
			                                 Singleton<ConfigMG>.Ins.m_DigGoldTable
			                                 	.GetConfigByKey(530000001 + _digCount)
			                                 	.ConsumeItemNum.ToString());
			
			UnityUtility.SetChildObjectValue(DigGoldInfo,"GoldLabel",m_DigGoldNum.ToString());
		}
		
	
		// E.g. a limit of 5 with 2 digs made fills the format with 3 and 5.
		NumLabel.text = string.Format(m_NumStr, m_DigGoldDayTime - _digCount, m_DigGoldDayTime);
	}

	/// <summary>
	/// 挖到金币后更新数据
	/// </summary>
	void RefreshData(){
		// Read before incrementing, so the consumed item comes from the same cost row the click
		// handler checked.
		int _DigGoldCount = Singleton<DataCenter>.Ins.m_PlayerData.VipData.diggoldcount;
		DigGoldConfig digGoldConfig = Singleton<ConfigMG>.Ins.m_DigGoldTable.
			GetConfigByKey(530000001 + _DigGoldCount);

		//删除消耗道具
		Singleton<GlobalMG>.Ins.m_PlayDataController
			.DeleteItemFromConfigID(digGoldConfig.ConsumeItemID, digGoldConfig.ConsumeItemNum);

		//VIP数据返服务器时，收到VIP数据时刷新数据
		//更新挖到金币次数数据
		Singleton<DataCenter>.Ins.m_PlayerData.VipData.diggoldcount = _DigGoldCount + 1;

	}
	void OnRecieveVIPData(Cmd.VIPData data){
		// Stored as the player's VIP data before redrawing, which completes a Start that returned
		// early.
		Singleton<DataCenter>.Ins.m_PlayerData.VipData = data;
		RefreshUI();
	}

}
