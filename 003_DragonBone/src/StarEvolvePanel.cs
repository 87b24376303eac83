/*
 * Runs the hero star-evolve panel. initStarEvolve works out the advance-config id from the
 * selected hero and its current star. It loads that config, saves the hero's final HP, ATK and
 * DEF, and refreshes the red dot. A click re-runs this setup, checks both item costs and sends
 * CP_HERO_ADVANCE. The response handler, registered in Awake and removed in OnDestroy, stores the
 * new star and deducts the items. It then shows the StarEvolve popup with the saved stats,
 * broadcasts a refresh and runs initStarEvolve again for the new star.
 */
using UnityEngine;
using System;
using Cmd;
public class StarEvolvePanel : MonoBehaviour
{
	public GameObject EvolveBtn;
	public GameObject m_goNotifyPot;
	public UISlider ItemSlider;
	public UILabel UpStarExpLaber;
	public StarLayerLogic StarLayer;

	private int m_advancedId;
	private ActorAdvancedConfig advancedConfig;
	/// <summary>
	/// Written as a side effect of getAdvancedId, so it is only current after initStarEvolve has
	/// run.
	/// </summary>
	private int starNum;// 当前英雄星级
	//升级前的各项属性
	private int m_beforeHP;
	private int m_beforeATK;
	private int m_beforeDEF;

	void Awake()
	{
		//划归协议
		EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_HERO_ADVANCE, OnHeroEvolveFinishedSrvResponse);
	}

	void OnDestroy()
	{
		//划归协议
		EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_HERO_ADVANCE, OnHeroEvolveFinishedSrvResponse);
	}


	// Use this for initialization
	void Start()
	{
		UIEventListener.Get(EvolveBtn).onClick = OnEvolveBtnClick;
		initStarEvolve();

	}

	//初始化内容
	private void initStarEvolve()
	{
		m_advancedId = getAdvancedId();

		if (!Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().ContainsKey(m_advancedId))
		{
			Debug.LogError("ActorAdvancedTable is not contains key" + m_advancedId);
			advancedConfig = null;
			return;
		}

		// 英雄进化表
		advancedConfig = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(m_advancedId);

		// At max star, the config stays loaded but the saved stats and red dot are left as they
		// were.
		if (starNum >= UIGlobalData.ms_iHeroStarMaxNum)
		{
			return;
		}

		//获取升级前的属性
		RoleData line = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()];
		AttributeData token = line.m_AttributeDatas[(int)PropertyModify.ATTRIBUTE_FINAL];

		m_beforeHP = token._PropertiesChangeByValue[(int)ArithmeticPropertyIndex.PROPERTY_HPMAX];
		m_beforeATK = token._PropertiesChangeByValue[(int)ArithmeticPropertyIndex.PROPERTY_ATK];
		m_beforeDEF = token._PropertiesChangeByValue[(int)ArithmeticPropertyIndex.PROPERTY_DEF];

		//刷新星级面板红点
		if (null != m_goNotifyPot)
		{
			m_goNotifyPot.SetActive(MainSceneNotice.CheckHeroCanStartUp(line));
		}
	}

	// 获取英雄进化id
	private int getAdvancedId()
	{
		starNum = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].GetEvoloveStar();
		// Example: hero 100100005 at star 2 gives max(-8999995,0)=0 and min(5,500)=5, so
		// 100800000+5*100+2=100800502. Hero 100109001 gives 1+500=501, so 100850100 plus the star.
		int id = 100800000 + (Math.Max(RolePanelScript.GetselectHeroId() - 100109000, 0) + Math.Min(RolePanelScript.GetselectHeroId() - 100100000, 500)) * 100 + starNum;
		return id;
	}

	// 获取当前英雄在已有英雄列表中的index
	private int getHeroIndex()
	{
		int heroIndex = -1; // 未找到返回-1
		for (int i = 0; i < Singleton<DataCenter>.Ins.m_HasShopHerosList.Count; i++)
		{
			if (Singleton<DataCenter>.Ins.m_HasShopHerosList[i].heroShopConfig.ActorHeroID == RolePanelScript.GetselectHeroId())
			{
				heroIndex = i;//当前找到的英雄的 数据 的 index
				break;
			}
		}
		return heroIndex;
	}

	//星级提升成功
	private void starEvoleSuccess()
	{
		GameObject goStarEvolve = UiFactory.Ins.ShowModalUI(UiPrefabName.StarEvolve, false, UIEffectType.None);
		goStarEvolve.GetComponent<StarEvolve>().setStarEvolvePanel(Singleton<DataCenter>.Ins.m_HasShopHerosList[getHeroIndex()], m_beforeHP, m_beforeATK, m_beforeDEF);

	}

	//点击提升按钮事件
	void OnEvolveBtnClick(GameObject obj)
	{
		//判断是否资源充足，不足则弹出提示框,足够则进行升级操作
		initStarEvolve();
		// Null here means the computed id was missing from ActorAdvancedTable.
		if (null == advancedConfig)
		{
			return;
		}
		// An item id of 0 marks an unused cost slot. Otherwise the check can pop a shortage box
		// and stop the request.
		if (advancedConfig.AdvancedNeedItem1 != 0 &&
			!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, advancedConfig.AdvancedItemNum1, true, advancedConfig.AdvancedNeedItem1, null))
		{
			return;
		}

		if (advancedConfig.AdvancedNeedItem2 != 0 &&
			!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, advancedConfig.AdvancedItemNum2, true, advancedConfig.AdvancedNeedItem2, null))
		{
			return;
		}

		HeroAdvance_Request data = new HeroAdvance_Request();
		data.herotid = RolePanelScript.GetselectHeroId();
		data.templateidx = advancedConfig.ID;
		//向服务器发送请求
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_HERO_ADVANCE, data);

	}

	//协议
	void OnHeroEvolveFinishedSrvResponse(object _Obj)
	{
		// The event payload carries the error code first and the serialized reply second.
		ushort ErrorCode = (ushort)EventData.First(_Obj);
		if (ErrorCode != (ushort)ErrorCodePublicEnum.NUMBERAL_SUCCEED)
		{
			Debug.LogError("on CP_HERO_ADVANCE_Handler server return error: " + ErrorCode);
			return;
		}
		//服务器返回的数据
		byte[] _MsgBuffer = (byte[])EventData.Second(_Obj);
		Hero_Response reponse_data = null;
		if (_MsgBuffer == null)
		{
			Debug.LogError("_MsgBuffer is null");
			return;
		}

		reponse_data = ProtoBuf.SerializerFunc.Deserialize<Hero_Response>(_MsgBuffer);

		if (null == reponse_data)
		{
			Debug.LogError("reponse_data is null");
			return;
		}
		// This local shadows the field. The field is refreshed only by the initStarEvolve call at
		// the end.
		int starNum = reponse_data.advlv;//当前转生等级
		//修改数据  修改星级
		Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].SetEvoloveStar(starNum);
		//添加删除需要的物品
		if (advancedConfig.AdvancedNeedItem1 != 0)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(advancedConfig.AdvancedNeedItem1, advancedConfig.AdvancedItemNum1);
		}

		if (advancedConfig.AdvancedNeedItem2 != 0)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(advancedConfig.AdvancedNeedItem2, advancedConfig.AdvancedItemNum2);
		}

		// This must run before the final initStarEvolve, which overwrites the saved before-stats
		// the popup compares against.
		starEvoleSuccess();

		//通知出战界面刷新

		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);

		//刷新英雄星级界面数据
		initStarEvolve();

	}
}
