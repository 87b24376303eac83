/*
 * Runs a two-step guild-creation panel. The first step shows the VIP level, gold and token costs
 * read from the Setting1 table, and the OK button checks each of them in turn. Once all pass, the
 * panel swaps to a name-entry node, where OK validates the name and sends CP_CREATE_GUILD to the
 * main server. The reply comes back through CP_CREATE_GUILD_Handler, which calls
 * OnReceiveCreateGuildData via the static s_Instance. Which node is active decides what OK does.
 */
using UnityEngine;
using System.Text.RegularExpressions;


using Cmd;
using Net;

public class CreateGuildLogic: MonoBehaviour 
{
	GameObject m_NeedItemNode;
	GameObject m_CreateNode;
	public static CreateGuildLogic s_Instance;

    /// <summary>
    /// These requirement thresholds are filled in Start. The VIP one stays 0 if the CreateUnionVIP
    /// row is missing, and then every player passes that check.
    /// </summary>
    private int m_iCreateNeedVIPLevel = 0;
	private int m_iCreateNeedGold = 0;
	private int m_iCreateNeedToken = 0;

	void Start () 
	{
        s_Instance = this;

		GameObject objBackButton = null;
		UnityUtility.FindChildTraversing(gameObject.transform, "BackButton", ref objBackButton);
		UIEventListener.Get(objBackButton).onClick = OnBackBtnClicked; 

		GameObject objOKButton = null;
		UnityUtility.FindChildTraversing(gameObject.transform, "ButtonNode", ref objOKButton);
		UIEventListener.Get(objOKButton).onClick = OnOKBtnClicked; 


        m_NeedItemNode = this.transform.Find("NeedItemNode").gameObject;
		m_CreateNode = this.transform.Find("CreateNode").gameObject;
			
		// Each panel instance opens on the cost step, so the checks run again every time it is
		// shown.
		m_CreateNode.SetActive(false);
		m_NeedItemNode.SetActive(true);


		Setting1Config config = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CreateUnionVIP");

		if(config != null)
		{
			m_iCreateNeedVIPLevel = config.Value;
		}

		UnityUtility.SetChildObjectValue(m_NeedItemNode, "VIPLabel", "VIP" + m_iCreateNeedVIPLevel);


		Setting1Config goldconfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CreateUnionGold");
		Setting1Config tokenconfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CreateUnionToken");

		m_iCreateNeedGold = goldconfig.Value;
		m_iCreateNeedToken = tokenconfig.Value;

		ShowItemDetial(0, 120600001, m_iCreateNeedGold, GetGoldCount());
		ShowItemDetial(1, 120601001, m_iCreateNeedToken, GetTokenCount());

	}

	int GetVIPLevel()
	{
		if(Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_PlayerData != null)
		{
			return Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
		}

		return 0;
	}

	/// <summary>
	/// Reads the currency from GlobalMG's play data controller only when DataCenter and its player
	/// data exist. Otherwise it returns 0, which makes any positive cost show in the shortage
	/// color.
	/// </summary>
	int GetGoldCount()
	{
		if(Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_PlayerData != null)
		{
			return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
		}
		
		return 0;
	}

	int GetTokenCount()
	{
		if(Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_PlayerData != null)
		{
			return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN);
		}
		
		return 0;
	}

	void ShowItemDetial(int iIndex, int iItemID, int iItemCount, int iCurCount)
	{
		GameObject puzzleNode = m_NeedItemNode.transform.FindChild("Gem" + (iIndex + 1)).gameObject;

		ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemID);

		if(itemconfig != null)
		{
			UnityUtility.SetChildObjectImage(puzzleNode,"ItemIcon", itemconfig.IconAtlas, itemconfig.IconName,new Vector2(40,40));
		}


		// Text is green by default and turns red when the required count exceeds what the player
		// holds. For example, needing 500 gold with 300 held shows red, while holding exactly 500
		// stays green.
		Color textcolor = new Color(0, 173.0f/255.0f, 12.0f/255.0f, 1.0f);

		if(iItemCount > iCurCount)
		{
			textcolor = new Color(173.0f/255.0f, 33.0f/255.0f, 0, 1.0f);
		}

		UnityUtility.SetChildObjectValue(puzzleNode,"Label", "x" + iItemCount, textcolor);

	}

	void OnDestroy()
	{
        s_Instance = null;
	}



    void ShowUpVIPLevelPanel()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.VIPPanel, false, false, UIEffectType.PopOut, true);
    }

	/// <summary>
	/// 
	/// 校验工会名称是否有跨脚本风险
	/// 
	/// return: 
	///     true -- 符合验证
	///     false -- 有非法字符串
	/// 
	/// </summary>
	public static bool hasCrossScriptRisk(string str)
	{
		// Matches 3 to 11 characters, each a CJK ideograph from U+4E00 to U+9FA5 or an ASCII
		// letter or digit. For example, "Dragon7" passes, "ab" is too short, and "my guild" fails
		// on the space.
		Regex reg = new Regex("^([一-龥]|[a-zA-Z0-9]){3,11}$");
		if(!reg.IsMatch(str)){
			//包含非法字符
			return false;
		}
		return true;
	}

	void OnOKBtnClicked(GameObject obj)
	{
		if(m_NeedItemNode.activeSelf)
		{
			// Each check either returns after showing its prompt or bumps this counter. The
			// counter reaches 3 only after VIP, gold and token all pass, in that order.
			int nCorrectCode = 0;
            if (GetVIPLevel() < m_iCreateNeedVIPLevel)
            {

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000058), ShowUpVIPLevelPanel);
                return;
            }
			nCorrectCode ++;

			if(GetGoldCount() < m_iCreateNeedGold)
			{
				Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, m_iCreateNeedGold, true);
				return;
			}
			nCorrectCode ++;


			if(GetTokenCount() < m_iCreateNeedToken)
			{
				Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, m_iCreateNeedToken, true);
				return;
			}
			nCorrectCode ++;


			if(nCorrectCode >= 3)
			{
				m_NeedItemNode.SetActive(false);
				m_CreateNode.SetActive(true);
			}
		}
		else
		{
			//发送创建工会协议

			GameObject objInputTextField = m_CreateNode.transform.Find("InputText").gameObject;

			UILabel inPutText = objInputTextField.GetComponent<UILabel>();

            if (!hasCrossScriptRisk(inPutText.text))
            {
                //文本框中含有非法执行操作
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000062));
                return;
            }
			
			
			Cmd.CreateGuild_Request kRequest = new CreateGuild_Request();
			// No gold or tokens are deducted when sending; OnReceiveCreateGuildData broadcasts the
			// cost once the server replies.
			kRequest.guildname = inPutText.text;

			BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_CREATE_GUILD, kRequest);
		}
	}
	
	void OnBackBtnClicked(GameObject obj)
	{	
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
	}
	
	
	void Update () 
	{
		
	}

    public void OnReceiveCreateGuildData(Cmd.Guild_Response data)
    {
        // Broadcasts the negated costs cached in Start. For example, a 500-gold cost goes out as
        // -500 on Player_Gold_Change.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -m_iCreateNeedGold);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -m_iCreateNeedToken);

        Singleton<DataCenter>.Ins.m_GuildData.SetGuildID(data.guildidx);

        EventMG.GameEvent.PostEvent(GameEventType.CreateOrAddGuild, null, null, EventHandleType.InUpdate);
        // After the new guild id is stored and the event is posted, the player is marked chairman
        // and the ranking list gets the new guild if it is open. Only then does this panel close
        // and MyGuildPanel open modally.
        Singleton<DataCenter>.Ins.m_GuildData.SetGuildChairman();

		if(GuildRankingLogic.s_Instance != null)
		{
			GuildRankingLogic.s_Instance.AddGuildData(data);
		}

        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        UiFactory.Ins.ShowModalUI(UiPrefabName.MyGuildPanel, false, UIEffectType.SwitchIn);
    }
}
