/*
 * Drives a panel that lists skills from the main skill table, shows the selected one's current and
 * next-level text, level-up costs and unlock requirements, and lets the player upgrade or equip
 * it. Start registers three server reply handlers, wires the buttons and asks the server for the
 * learned skills. Each reply updates the shared skill list or player data in DataCenter and then
 * calls updateAllSkill. updateAllSkill pairs each list item with a table key by position.
 * UpdateSelectSkill then rebuilds the detail area from selectIndex and stores the level config
 * that the cost buttons, the upgrade button and the upgrade reply read.
 */
using System.Collections.Generic;
using System.Linq;
using Net;
using ProtoBuf;
using UnityEngine;
using Cmd;

/// <summary>
/// Derives from DataUpdatePanel, whose AddDataUpdateFunc is used in Start to register the refresh
/// routine.
/// </summary>
public class FinalSkillPanelLogic : DataUpdatePanel {
    /// <summary>
    /// Separate item in the detail area; UpdateSelectSkill gives it the same id and level as the
    /// selected list entry.
    /// </summary>
    public FinalSkillItemLogic skillItemLogic;

    public UILabel SkillName;
    public UILabel currentSkillDesc;
    public UILabel nextSkillDesc;

    public GameObject CloseBtn;
    public GameObject ItemBtn1;
    public GameObject ItemBtn2;
    public GameObject EquipSkillBtn;
    public GameObject LvUpSkillBtn;

    public GameObject LevelUpNode;
    public GameObject LockNode;
    public GameObject NextDescNode;

    public UILabel mercenaryLaber;
    public UILabel needSkill1;
    public UILabel needSkill2;

	/// <summary>
	/// Skill items in display order; entry i is bound to the i-th key of the main skill table, so
	/// the table must hold at least as many keys as this list has entries.
	/// </summary>
	public List<FinalSkillItemLogic> AllFinalSkillList = new List<FinalSkillItemLogic>();
    public UITexture consumeTexture1;
    public UITexture consumeTexture2;
    public UILabel consumeItem1Name;
    public UILabel consumeItem2Name;
    public UILabel consumeItem1value;
    public UILabel consumeItem2value;

    public UILabel TitleLabel;
    public UILabel SkillEffectLabel;
    public UILabel NextEffectLabel;
    public UILabel EquipSkillBtnLabel;
    public UILabel LvUpSkillBtnLabel;


    /// <summary>
    /// Per-level config for the selected skill at its current level, set by UpdateSelectSkill; its
    /// cost fields drive the item buttons, the upgrade check and the stock deduction after an
    /// upgrade.
    /// </summary>
    UpanishadSkillConfig currentSelectSkillConfig;
    /// <summary>
    /// Index into AllFinalSkillList of the selected item; stays 0 when Start finds no table key
    /// equal to the equipped skill.
    /// </summary>
    int selectIndex;

    /// <summary>
    /// Localized titles are set in Awake so they are in place before Start runs.
    /// </summary>
    void Awake()
    {
        LabelTextInit();
    }

	void Start() {
		// Handlers are keyed by protocol; OnDestroy removes the same three so no handler is left
		// pointing at a destroyed panel.
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_REALSKILL, OnLoadFinalSkillSrvResponse);
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_UPGRATE_REALSKILL, OnUpgrateinalSkillSrvResponse);
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_EQUIPMENT_REALSKILL, OnEquiptFinalSkillSrvResponse);


        UIEventListener.Get(ItemBtn1).onClick = OnItemBtn1Click;
        UIEventListener.Get(ItemBtn2).onClick = OnItemBtn2Click;
        UIEventListener.Get(EquipSkillBtn).onClick = OnEquipSkillBtnClick;
        UIEventListener.Get(LvUpSkillBtn).onClick = OnLvUpSkillBtnClick;
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnBtnClick;
		
        // Requests the learned skills with no body; the reply arrives in
        // OnLoadFinalSkillSrvResponse, which fills DataCenter and refreshes the panel.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_REALSKILL,null);

        // Walks the table keys in the same order updateAllSkill uses, so the index of the equipped
        // skill here is also its position in AllFinalSkillList.
        List<int> idList = new List<int>();
        foreach (int theKey in Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfig().Keys)
        {
            idList.Add(theKey);
        }

        for (int i = 0; i < idList.Count; i++)
        {
            if (Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId == idList[i])
            {
                selectIndex = i;
            }
        }

        // Registers updateAllSkill with the base panel's data-update hook, together with this
        // gameObject.
        AddDataUpdateFunc(updateAllSkill, gameObject);
    }


    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_REALSKILL, OnLoadFinalSkillSrvResponse);
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_UPGRATE_REALSKILL, OnUpgrateinalSkillSrvResponse);
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_EQUIPMENT_REALSKILL, OnEquiptFinalSkillSrvResponse);
    }

    private void LabelTextInit()
    {
        TitleLabel.text = Localization.instance.Get("prefabs_41_01");
        SkillEffectLabel.text = Localization.instance.Get("prefabs_41_03");
        NextEffectLabel.text = Localization.instance.Get("prefabs_41_02");
        EquipSkillBtnLabel.text = Localization.instance.Get("prefabs_41_04");
        LvUpSkillBtnLabel.text = Localization.instance.Get("prefabs_41_05");
    }

    void OnCloseBtnBtnClick(GameObject go)
    {
        Destroy(gameObject);
    }

	/// <summary>
	/// Handles the equip reply. On error code 0 it reads the request echoed in the third event
	/// slot, looks up the learned skill with that id, and copies its id and level into player data
	/// as the equipped skill.
	/// </summary>
	void OnEquiptFinalSkillSrvResponse(object _EventData) {
		ushort errorCode = (ushort)EventData.First(_EventData);
		if (errorCode != 0) {
			Debug.LogError("on CP_EQUIPMENT_REALSKILL_Handler server return error: " + (errorCode));
			return;
		}

		byte[] data = (byte[])EventData.Third(_EventData);
        TemplateIdx_Request response = SerializerFunc.Deserialize<TemplateIdx_Request>(data);

		RealSkill_Data skillData = getSkillDataById(response.templateidx);
		Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId = skillData.skill_id;
		Singleton<DataCenter>.Ins.m_PlayerData.finalSkillLv = skillData.skill_lv;
        // Listeners elsewhere refresh their view of the equipped skill; the local refresh follows.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_Equip_FinalSkill_UI);
        DebugEx.YDebug("OnEquiptFinalSkillSrvResponse");
		updateAllSkill();
	}

	/// <summary>
	/// Handles the upgrade reply, which carries the skill's new state in the second event slot. A
	/// skill not yet in the learned list is appended; otherwise the matching entry's level is
	/// overwritten.
	/// </summary>
	void OnUpgrateinalSkillSrvResponse(object _EventData) {

		ushort errorCode = (ushort)EventData.First(_EventData);
		if (errorCode != 0) {
			Debug.LogError("on CP_UPGRATE_REALSKILL_Handler server return error: " + (errorCode));
			return;
		}

		byte[] data = (byte[])EventData.Second(_EventData);
		RealSkill_Data response = SerializerFunc.Deserialize<RealSkill_Data>(data);

		RealSkill_Data dataFind = getSkillDataById(response.skill_id);
		if(dataFind == null)
		{
			Singleton<DataCenter>.Ins.m_RealSkill_List.list.Add(response);
		}
		else
		{
			foreach(RealSkill_Data realSkill in Singleton<DataCenter>.Ins.m_RealSkill_List.list)
			{
				if(realSkill.skill_id == response.skill_id)
				{
					realSkill.skill_lv = response.skill_lv;
					break;
				}
			}
		}

        // Costs come out of local stock only after the server confirms. The deduction reads
        // currentSelectSkillConfig before updateAllSkill replaces it with the next level's config,
        // so this order matters. A slot whose item id is 0 costs nothing.
        if (currentSelectSkillConfig.CostItem1 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(currentSelectSkillConfig.CostItem1, currentSelectSkillConfig.CostNum1);
        }
        if (currentSelectSkillConfig.CostItem2 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(currentSelectSkillConfig.CostItem2, currentSelectSkillConfig.CostNum2);
        }
		updateAllSkill();
	}

    /// <summary>
    /// Replaces the whole learned-skill list with the server's copy; an error code or missing
    /// payload keeps the old data and skips the refresh.
    /// </summary>
    void OnLoadFinalSkillSrvResponse(object _Obj) {
		//Parse the data
		ushort errorCode =(ushort)EventData.First(_Obj);
		if(errorCode !=0)
		{
			Debug.LogError("on CP_LOAD_REALSKILL_Handler server return error: " + (errorCode));
			return;
		}

		byte[] data =(byte[])EventData.Second(_Obj);
		if (data == null) {
			DebugEx.Error("_MsgBuffer is null");
			return;
		}

		RealSkill_List skillList =SerializerFunc.Deserialize<RealSkill_List>(data);
		Singleton<DataCenter>.Ins.m_RealSkill_List = skillList;
        updateAllSkill();
    }

    /// <summary>
    /// Rebuilds every list item from the table keys and learned levels, marks the equipped one as
    /// used, and rebinds the select callback before refreshing the detail area.
    /// </summary>
    void updateAllSkill()
    {
        List<int> idList = new List<int>();
        foreach (int theKey in Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfig().Keys)
        {
            idList.Add(theKey);
        }

        for (int i = 0; i < AllFinalSkillList.Count; i++)
        {
            RealSkill_Data skillData = getSkillDataById(idList[i]);
            // A skill absent from the learned list shows as level 0.
            int lv = 0;
            if (skillData != null)
            {
                lv = skillData.skill_lv;
            }

            AllFinalSkillList[i].SetItemData(idList[i], lv);
            if (idList[i] == Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId)
            {
                AllFinalSkillList[i].SetUsed(true);
            }
            else
            {
                AllFinalSkillList[i].SetUsed(false);
            }
            AllFinalSkillList[i].m_SelectItemDelegate = OnItemSelect;
        }


        UpdateSelectSkill();
    }


    #region 
    /// <summary>
    /// Linear search of the learned list: returns the first entry with this skill id, or null when
    /// the list is not loaded or holds no such id. Being static, it needs no panel instance.
    /// </summary>
    public static Cmd.RealSkill_Data getSkillDataById(int id)
    {
        if (Singleton<DataCenter>.Ins.m_RealSkill_List == null)
        {
            return null;
        }
        foreach (Cmd.RealSkill_Data skill in Singleton<DataCenter>.Ins.m_RealSkill_List.list)
        {
            if (id != skill.skill_id)
            {
                continue;
            }
            return skill;
        }
        return null;
        
    }
    #endregion

    /// <summary>
    /// Callback from a list item: records its index, refreshes the detail area for it, and clears
    /// the selected state of every other item.
    /// </summary>
    void OnItemSelect(FinalSkillItemLogic item)
    {
        for (int i = 0; i < AllFinalSkillList.Count; i++)
        {
            if (AllFinalSkillList[i] == item)
            {
                selectIndex = i;
                UpdateSelectSkill();
            }
            else
            {
                AllFinalSkillList[i].SetSelected(false);
            }
        }

    }

    /// <summary>
    /// Opens the acquisition panel for the first cost item and amount of the selected skill's
    /// current level.
    /// </summary>
    void OnItemBtn1Click(GameObject obj)
    {
        GetGoodWayPanelUIScript.Create(currentSelectSkillConfig.CostItem1, currentSelectSkillConfig.CostNum1);
    }

    void OnItemBtn2Click(GameObject obj)
    {
        GetGoodWayPanelUIScript.Create(currentSelectSkillConfig.CostItem2, currentSelectSkillConfig.CostNum2);
    }    

    /// <summary>
    /// Sends the selected item's config id; player data changes only when
    /// OnEquiptFinalSkillSrvResponse confirms.
    /// </summary>
    void OnEquipSkillBtnClick(GameObject obj)
    {
        Cmd.TemplateIdx_Request request = new TemplateIdx_Request();
        request.templateidx = AllFinalSkillList[selectIndex].m_configId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<TemplateIdx_Request>(NetProtocol.CP_EQUIPMENT_REALSKILL,request);
    }

    /// <summary>
    /// Checks each cost slot with a non-zero item id against stock; a failed check returns before
    /// any request is sent. Stock is deducted later, in the upgrade reply, not here.
    /// </summary>
    void OnLvUpSkillBtnClick(GameObject obj)
    {
        if (currentSelectSkillConfig.CostItem1 != 0)
        {
            if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
                ResourceType.CONSUME_ITEM, currentSelectSkillConfig.CostNum1, 
                true, currentSelectSkillConfig.CostItem1, null))
            {
                return;
            }
        }

        if (currentSelectSkillConfig.CostItem2 != 0)
        {
            if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
                                ResourceType.CONSUME_ITEM, currentSelectSkillConfig.CostNum2,
                                true, currentSelectSkillConfig.CostItem2, null))
                return;
        }

        Cmd.TemplateIdx_Request request = new TemplateIdx_Request();
        request.templateidx = AllFinalSkillList[selectIndex].m_configId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<TemplateIdx_Request>(NetProtocol.CP_UPGRATE_REALSKILL, request);
    }

    /// <summary>
    /// Refreshes the detail area from the item at selectIndex: marks it selected, shows its current
    /// and next-level descriptions, costs and requirements, and sets the upgrade and equip button
    /// states.
    /// </summary>
    void UpdateSelectSkill()
    {
        AllFinalSkillList[selectIndex].SetSelected(true);

        int skillID = AllFinalSkillList[selectIndex].m_configId;
        int skillLv = AllFinalSkillList[selectIndex].m_FinalSkillLv;
       
        skillItemLogic.SetItemData(skillID, skillLv);

        UpanishadMainSkillConfig mainConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(skillID);
        
        // Per-level config key: the skill id's offset from 140900000 is scaled by 100 and the
        // level is added. For skill id 140900003 at level 2 this gives 3*100 + 140900000 + 2 =
        // 140900302, and the next level's key is that plus 1.
        int skillmID = (skillID - 140900000) * 100 + 140900000 + skillLv;
        UpanishadSkillConfig skillConfig = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(skillmID);
        currentSelectSkillConfig = skillConfig;
        SkillName.text = Localization.instance.Get(mainConfig.Name);
        currentSkillDesc.text = Localization.instance.Get(skillConfig.Describe);

        // At MaxLevel there is no next config to show, so the next-description node is hidden and
        // upgrading is disabled.
        if (skillLv < mainConfig.MaxLevel)
        {
            UpanishadSkillConfig nextskillConfig = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(skillmID + 1);
            nextSkillDesc.text = Localization.instance.Get(nextskillConfig.Describe);
            NextDescNode.SetActive(true);
			LvUpSkillBtn.GetComponent<UIButton>().isEnabled = true;
        }
        else
        {
			LvUpSkillBtn.GetComponent<UIButton>().isEnabled = false;
            NextDescNode.SetActive(false);
        }

        UpdateLevelUpNeedItem(skillConfig);

        // Corps level requirement: an unmet one uses the Realskill_002 format wrapped in NGUI
        // colour markup [ff1100]...[-]; a met one uses Realskill_003 without colour.
        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel < mainConfig.MercenaryLevel )
        {
            string str = Localization.instance.Get("Realskill_001") 
                + string.Format(Localization.instance.Get("Realskill_002"), mainConfig.MercenaryLevel.ToString());
          mercenaryLaber.text = "[ff1100]" + str + "[-]";
        }
        else
        {
            string str = Localization.instance.Get("Realskill_001")
                + string.Format(Localization.instance.Get("Realskill_003"), mainConfig.MercenaryLevel.ToString());
            mercenaryLaber.text = str;
        }

        // Learned levels of the two prerequisite skills; each stays 0 when its slot is unused or
        // the prerequisite is not learned.
        int need1Lv = 0;
        int need2Lv = 0;

        // An UnlockID1 of 0 means no first prerequisite and hides its label. Otherwise the label
        // names the prerequisite and is coloured when its learned level is below UnlockLevel1.
        if (mainConfig.UnlockID1 != 0)
        {
           RealSkill_Data realSkill = getSkillDataById(mainConfig.UnlockID1);
           if (realSkill != null)
           {
               need1Lv = realSkill.skill_lv;
           }
           UpanishadMainSkillConfig unLockConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(mainConfig.UnlockID1);
           string skillName = Localization.instance.Get(unLockConfig.Name);
           if (need1Lv < mainConfig.UnlockLevel1)
           {
               string str = skillName + string.Format(Localization.instance.Get("Realskill_002"), mainConfig.UnlockLevel1.ToString());
               needSkill1.text = "[ff1100]" + str + "[-]";
           }
           else
           {
               string str = skillName + string.Format(Localization.instance.Get("Realskill_003"), mainConfig.UnlockLevel1.ToString());
               needSkill1.text = str;
           }
           needSkill1.gameObject.SetActive(true);
        }
        else
        {
            needSkill1.gameObject.SetActive(false);
        }

        // Same handling as the first prerequisite, using UnlockID2 and UnlockLevel2.
        if (mainConfig.UnlockID2 != 0)
        {
            RealSkill_Data realSkill = getSkillDataById(mainConfig.UnlockID2);
            if (realSkill != null)
            {
                need2Lv = realSkill.skill_lv;
            }
            UpanishadMainSkillConfig unLockConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(mainConfig.UnlockID2);
            string skillName = Localization.instance.Get(unLockConfig.Name);
            if (need2Lv < mainConfig.UnlockLevel2)
            {
                string str = skillName + string.Format(Localization.instance.Get("Realskill_002"), mainConfig.UnlockLevel2.ToString());
                needSkill2.text = "[ff1100]" + str + "[-]";
            }
            else
            {
                string str = skillName + string.Format(Localization.instance.Get("Realskill_003"), mainConfig.UnlockLevel2.ToString());
                needSkill2.text = str;
            }
            needSkill2.gameObject.SetActive(true);
        }
        else
        {
            needSkill2.gameObject.SetActive(false);
        }

        // Equipping is allowed only for a learned skill (level 1 or more) that is not already the
        // equipped one.
        if (skillLv < 1)
        {
            EquipSkillBtn.GetComponent<UIButton>().isEnabled = false;
        }
        else if (skillID == Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId)
        {
            EquipSkillBtn.GetComponent<UIButton>().isEnabled = false;
        }
		else
		{
			EquipSkillBtn.GetComponent<UIButton>().isEnabled = true;
		}

        // The level-up area replaces the lock area only when all three requirements hold. An
        // unused prerequisite slot leaves its level at 0, so that slot passes only when the
        // matching UnlockLevel is 0 or less.
        if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= mainConfig.MercenaryLevel
            && need2Lv >= mainConfig.UnlockLevel2
            && need1Lv >= mainConfig.UnlockLevel1)
        {
            LevelUpNode.SetActive(true);
            LockNode.SetActive(false);
        }
        else
        {
            LevelUpNode.SetActive(false);
            LockNode.SetActive(true);
        }
    }

    /// <summary>
    /// Fills the two cost slots from the level config. A slot with a non-zero item id shows the
    /// item name, the needed versus owned count and the icon, and enables its acquisition button. A
    /// zero id hides the count, icon and button.
    /// </summary>
    void UpdateLevelUpNeedItem(UpanishadSkillConfig config)
    {

        if (config.CostItem1 != 0)
        {
            ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.CostItem1);
            consumeItem1Name.text = UnityUtility.GetItemNameWithQualityColor(itemconfig.ID);
            consumeItem1value.text = UnityUtility.GetNeedAndOwnColourString(config.CostNum1, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(config.CostItem1, 0));
            TexTexture consumeTextTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemconfig.IconName, itemconfig.IconAtlas, null);
            if (consumeTextTexture != null)
            {
                consumeTextTexture.setUITexture(consumeTexture1);
            }

            // The icon scale is set to 40 by 40 whether or not a texture was found.
            consumeTexture1.transform.localScale = new Vector3(40, 40, 1);


            consumeItem1value.gameObject.SetActive(true);
            consumeTexture1.gameObject.SetActive(true);
            ItemBtn1.SetActive(true);
        }
        else
        {
            consumeItem1value.gameObject.SetActive(false);
            consumeTexture1.gameObject.SetActive(false);
            ItemBtn1.SetActive(false);
        }

        if (config.CostItem2 != 0)
        {
            ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.CostItem2);
            consumeItem2Name.text = UnityUtility.GetItemNameWithQualityColor(itemconfig.ID);
            consumeItem2value.text = UnityUtility.GetNeedAndOwnColourString(config.CostNum2, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(config.CostItem2, 0));

            TexTexture consumeTextTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemconfig.IconName, itemconfig.IconAtlas, null);
            if (consumeTextTexture != null)
            {
                consumeTextTexture.setUITexture(consumeTexture2);
            }

            consumeTexture2.transform.localScale = new Vector3(40, 40, 1);

            consumeItem2value.gameObject.SetActive(true);
            consumeTexture2.gameObject.SetActive(true);
            ItemBtn2.SetActive(true);
        }
        else
        {
            consumeItem2value.gameObject.SetActive(false);
            consumeTexture2.gameObject.SetActive(false);
            ItemBtn2.SetActive(false);
        }

    }
    // Update is called once per frame
	void Update () {
	
	}
}
