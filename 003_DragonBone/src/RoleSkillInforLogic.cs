/*
 * Shows the details of one talent skill, or of the active skill linked to it, for the selected
 * hero, and sends talent upgrades to the server. UpdateSkillInfor stores the talent config id and
 * the gold cost of one level; the button handlers reuse both to check the hero-level cap and the
 * gold, send CP_UPDATE_TALENT or CP_UPFULL_TALENT, and disable the clicked button until the reply.
 * The reply handlers re-enable the buttons, update the local talent level and broadcast the gold
 * change. They then redraw this view and the tree, play a level-up effect, and show the unlock
 * panel when the talent reaches its active skill's OpenLevel. Auto upgrade repeats single upgrades
 * on a timer, and each step waits for the previous success reply.
 */
using UnityEngine;
using Net;
using Cmd;
using ProtoBuf;

public class RoleSkillInforLogic : MonoBehaviour
{
    public RoleSkillPanelLogic RoleSkillPanel;
    public RoleSkillTreeLogic RoleSkillTree;

    public UITexture SkillTexture;
    public UILabel SkillName;
    public UILabel CurrSkillLevel;
    public UILabel NextSkillLevel;
    public UILabel CurrAtrriValue;
    public UILabel NextAtrriValue;
    public UILabel CostLabel;
    public UILabel SkillAttriName;
    public UILabel ActiveSkillDesc;
    public GameObject UpgradeBtn;
    public GameObject AutoUpgradeBtn;
    public GameObject UpgradeToTopBtn;
    public GameObject TalenSkillInforNode;
    public UISprite LockSprite;
    public UILabel m_lblTalentSkillLockTips;
    public GameObject m_goGoldIcon;
    public GameObject m_goGoldtxt;

    /// <summary>
    /// Key into the hero's talent dictionary for every request and reply handler; a reply is
    /// applied to whichever talent is stored here when it arrives.
    /// </summary>
    private int _talentConfigId;
    /// <summary>
    /// Gold for one level from the current level; only the talent branch of UpdateSkillInfor sets
    /// it, so showing an active skill leaves the previous value in place.
    /// </summary>
    private int _cost;
    private bool _isAutoUpgrading = false;
    /// <summary>
    /// Set by a success reply while auto upgrading; AutoUpgradeSkill clears it before sending, so
    /// at most one auto request is in flight.
    /// </summary>
    private bool _isLastAutoUpgradSuccess = false;
    /// <summary>
    /// Seconds used both as the first delay and as the repeat period of InvokeRepeating.
    /// </summary>
    private float _autoUpgradeInterval = 1f;

    void Start()
    {
        // The same delegates are removed in OnDestroy; CP_UPDATE_TALENT replies reach one handler
        // whether the single or the auto upgrade sent them.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_UPDATE_TALENT, OnRoleTalentUpgradeSrvReturnSuccess);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_UPFULL_TALENT, OnRoleTalentUpFullSrvReturnSuccess);

        UIEventListener.Get(UpgradeBtn).onClick = OnUpgradeBtnClicked;
        UIEventListener.Get(AutoUpgradeBtn).onClick = OnSkillAutoUpgradeBtnClicked;
        UIEventListener.Get(UpgradeToTopBtn).onClick = OnSkillUpgradeToTopBtnClicked;
    }

    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_UPDATE_TALENT, OnRoleTalentUpgradeSrvReturnSuccess);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_UPFULL_TALENT, OnRoleTalentUpFullSrvReturnSuccess);
    }

    /// <summary>
    /// Sends one level-up only if the talent level is below the hero level and the gold check with
    /// _cost passes; that check may pop a box. Example: hero level 30 and talent level 30 give
    /// alert 210100059 and no request. The button stays disabled until
    /// OnRoleTalentUpgradeSrvReturnSuccess re-enables it.
    /// </summary>
    private void OnUpgradeBtnClicked(GameObject go)
    {
        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[_talentConfigId];
        if (talentData.CurrentLevel >= data._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
         new CombatEventData(210100059));      
            return;
        }
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, _cost, true))
        {
            return;
        }
        HeroTalentUp_Request req = new HeroTalentUp_Request();
        req.herotid = data.heroID;
        req.tid = _talentConfigId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_UPDATE_TALENT, req);
        UpgradeBtn.GetComponent<UIButton>().isEnabled = false;
    }

    /// <summary>
    /// Resets both auto flags, restores the button's label, hides its Block child and stops the
    /// repeating invoke; used by the toggle, by a failed auto step and by an error reply.
    /// </summary>
    void CancelAutoUpgradeSkill()
    {
        this._isAutoUpgrading = false;
        this._isLastAutoUpgradSuccess = false;
        AutoUpgradeBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.Localize("Button_SkillUp_Onekey");
        AutoUpgradeBtn.transform.FindChild("Block").gameObject.SetActive(false);
        this.CancelInvoke("AutoUpgradeSkill");
    }

    /// <summary>
    /// Runs the same checks and sends the same request as the single-upgrade button, but disables
    /// the auto button and reports whether the request was sent. It starts auto upgrade and drives
    /// each later step.
    /// </summary>
    bool SkillIfCanUpgrad()
    {
        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[_talentConfigId];
        if (talentData.CurrentLevel >= data._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210100059));
            return false;
        }
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, _cost, true))
        {
            return false;
        }
        HeroTalentUp_Request req = new HeroTalentUp_Request();
        req.herotid = data.heroID;
        req.tid = _talentConfigId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_UPDATE_TALENT, req);
        AutoUpgradeBtn.GetComponent<UIButton>().isEnabled = false;
        return true;
    }

    /// <summary>
    /// Checks only that the next single level is allowed and affordable with _cost, then asks the
    /// server to raise the level as far as it can; the reply carries the level reached, and the
    /// full cost is summed from it.
    /// </summary>
    void OnSkillUpgradeToTopBtnClicked(GameObject go)
    {
        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[_talentConfigId];
        if (talentData.CurrentLevel >= data._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                new CombatEventData(210100059));       
            return;
        }
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, _cost, true))
        {
            return;
        }
        HeroTalentUp_Request req = new HeroTalentUp_Request();
        req.herotid = data.heroID;
        req.tid = _talentConfigId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_UPFULL_TALENT, req);
        UpgradeToTopBtn.GetComponent<UIButton>().isEnabled = false;
    }

    /// <summary>
    /// Starting sends the first request at once; only if it was sent do the label switch to cancel,
    /// Block show and the timer begin, with its first tick after _autoUpgradeInterval seconds.
    /// </summary>
    void OnSkillAutoUpgradeBtnClicked(GameObject go)
    {
        if (!_isAutoUpgrading)
        {
            if (SkillIfCanUpgrad())
            {
                _isAutoUpgrading = true;
                AutoUpgradeBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.Localize("Button_SkillUp_Cancel");
                AutoUpgradeBtn.transform.FindChild("Block").gameObject.SetActive(true);
                this.InvokeRepeating("AutoUpgradeSkill", _autoUpgradeInterval, _autoUpgradeInterval);
            }
        }
        else
        {
            this.CancelAutoUpgradeSkill();
        }
    }

    /// <summary>
    /// Ticks that come before the previous success reply do nothing. A reply slower than the
    /// interval therefore skips ticks instead of stacking requests, and a failed check (level cap
    /// or gold) ends auto upgrade.
    /// </summary>
    void AutoUpgradeSkill()
    {
        if (!this._isLastAutoUpgradSuccess)
            return;
        this._isLastAutoUpgradSuccess = false;
        if (!SkillIfCanUpgrad())
        {
            this.CancelAutoUpgradeSkill();
        }
    }

    /// <summary>
    /// The talent branch fills the icon, levels, attribute values, cost, description and quality
    /// lock. The active branch shows the skill found by TalentSkillConfigData.Skill, locked until
    /// the talent reaches OpenLevel. The buttons and gold widgets are shown first so a lock from
    /// the previous talent does not leave them hidden.
    /// </summary>
    public void UpdateSkillInfor(int talentSkillConfigId, bool isTalentSkill)
    {
        // Stored first because the button and reply handlers key off this id.
        _talentConfigId = talentSkillConfigId;

        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[_talentConfigId];

        UpgradeToTopBtn.SetActive(true);
        UpgradeBtn.SetActive(true);
        m_goGoldIcon.SetActive(true);
        CostLabel.gameObject.SetActive(true);
        m_goGoldtxt.SetActive(true);
        if (isTalentSkill)
        {
            TalenSkillInforNode.SetActive(true);
            ActiveSkillDesc.enabled = false;
            SkillTexture.enabled = true;
            TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(talentData.TalentSkillConfigData.TalentIconName, talentData.TalentSkillConfigData.TalentIconAtlas);
            if (texture != null)
            {
                texture.setUITexture(SkillTexture);
            }
            
            CurrSkillLevel.text = talentData.CurrentLevel.ToString();
            NextSkillLevel.text = (talentData.CurrentLevel + 1).ToString();

            // The attribute's display name comes from the setting table under "Shuxing" followed
            // by the InitAtrri number.
            SettingConfig attriConfig = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Shuxing" + talentData.TalentSkillConfigData.InitAtrri);
            string attrriName = Localization.instance.Get(attriConfig.Value);
            SkillAttriName.text = attrriName + ":";

            // Value at level L is (Number + Growing*(L-1))/10, and the next level uses L. Example:
            // Number 50, Growing 20, level 3 gives current (50+40)/10 = 9 and next (50+60)/10 =
            // 11.
            float currentValue = ((float)talentData.TalentSkillConfigData.Number + (float)talentData.TalentSkillConfigData.Growing * (talentData.CurrentLevel - 1)) / 10f;
            float nextValue = ((float)talentData.TalentSkillConfigData.Number + (float)talentData.TalentSkillConfigData.Growing * talentData.CurrentLevel) / 10f;
            // For these three InitAtrri ids the value is divided again by 1000 and shown with one
            // decimal as a percentage, e.g. 1500 becomes "1.5%".
            if (talentData.TalentSkillConfigData.InitAtrri == 107 || talentData.TalentSkillConfigData.InitAtrri == 106 || talentData.TalentSkillConfigData.InitAtrri == 102)
            {
                CurrAtrriValue.text = (currentValue / 1000f).ToString("0.0") + "%";
                NextAtrriValue.text = (nextValue / 1000f).ToString("0.0") + "%";
            }
            else
            {
                // Rounds only the fractional part shifted into [1,2). Mathf.Round takes halves to
                // even, so 1.5 gives 2 and a positive half always rounds up: 9.5 becomes 2-1+9 =
                // 10, while 9.4 gives 1-1+9 = 9.
                currentValue = (Mathf.Round(currentValue - (int)currentValue + 1) - 1 + (int)currentValue);
                nextValue = (Mathf.Round(nextValue - (int)nextValue + 1) - 1 + (int)nextValue);
                CurrAtrriValue.text = (currentValue).ToString();
                NextAtrriValue.text = (nextValue).ToString();
            }

            SkillName.text = Localization.instance.Get(talentData.TalentSkillConfigData.Name);

            // Recomputed on each redraw, so after a success reply has deducted the old _cost,
            // _cost holds the price of the next level.
            _cost = GetTalentSkillUpgradeCost(talentData);
            CostLabel.text = UnityUtility.GetNeedAndOwnColourString(_cost, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));

            // Must follow the attribute text, because the tree formats CurrAtrriValue.text into
            // the talent's description template.
            RoleSkillTree.refreshTalentSkillDesclabel(talentSkillConfigId);

            //技能是否解锁
            if (talentData.TalentSkillConfigData.AdvancedNewID <= data.GetQuality())
            {
                m_lblTalentSkillLockTips.text = string.Empty;
            }
            else
            {
                // When the hero's quality is below AdvancedNewID, the upgrade buttons and cost
                // widgets are hidden and the config's lock text is shown instead.
                UpgradeToTopBtn.SetActive(false);
                UpgradeBtn.SetActive(false);
                m_lblTalentSkillLockTips.text = Localization.instance.Get(talentData.TalentSkillConfigData.AdvancedTxt);
                m_goGoldIcon.SetActive(false);
                CostLabel.gameObject.SetActive(false);
                m_goGoldtxt.SetActive(false);
            }

        }
        else
        {
            TalenSkillInforNode.SetActive(false);
            ActiveSkillDesc.enabled = true;
            // The talent level against OpenLevel chooses the lock sprite or the skill icon, and
            // description template 01 (name) or 02 (name and open level).
            RoleSkillData skillData = data._skillDatas.GetAllActiveSkills()[talentData.TalentSkillConfigData.Skill];
            if (talentData.CurrentLevel < talentData.TalentSkillConfigData.OpenLevel)
            {
                LockSprite.enabled = true;
                SkillTexture.enabled = false;
            }
            else
            {
                LockSprite.enabled = false;
                SkillTexture.enabled = true;
                TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(skillData.SkillIconName, skillData.SkillIconAtlas);
                if (texture != null)
                {
                    texture.setUITexture(SkillTexture);
                }
            }
            SkillName.text = Localization.instance.Get(skillData.SkillName);

            if (talentData.CurrentLevel >= talentData.TalentSkillConfigData.OpenLevel)
            {
                string formatString = Localization.instance.Get("Talent_Skilldes_01");
                ActiveSkillDesc.text = string.Format(formatString, Localization.instance.Get(talentData.TalentSkillConfigData.Name));
            }
            else
            {
                string formatString = Localization.instance.Get("Talent_Skilldes_02");
                ActiveSkillDesc.text = string.Format(formatString, Localization.instance.Get(talentData.TalentSkillConfigData.Name), talentData.TalentSkillConfigData.OpenLevel.ToString());
            }
        }
    }

    /// <summary>
    /// Both single and auto buttons are re-enabled whichever one sent the request. A non-zero code
    /// stops auto upgrade and aborts. On success it marks the auto flag, deducts the gold, raises
    /// the local level by one, redraws (which recomputes _cost), adds the effect under SkillNode
    /// and refreshes the tree with this id so that row plays its own effect.
    /// </summary>
    void OnRoleTalentUpgradeSrvReturnSuccess(object _Data)
    {
        UpgradeBtn.GetComponent<UIButton>().isEnabled = true;
        AutoUpgradeBtn.GetComponent<UIButton>().isEnabled = true;
        ushort readCode = (ushort)EventData.First(_Data);

        if (readCode != 0)
        {
            if (_isAutoUpgrading)
            {
                this.CancelAutoUpgradeSkill();
            }
            Debug.Log("CP_UPDATE_TALENT return error: " + readCode);
            return;
        }
        if (_isAutoUpgrading)
        {
            _isLastAutoUpgradSuccess = true;
        }

        // Broadcast with the cost of the level just bought, before the level rises and _cost is
        // recomputed.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Gold_Change, -_cost);

        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        data._skillDatas.UpgradeTalentSkillLevel(_talentConfigId);

        this.RoleSkillPanel.UpdateSkillInfor(_talentConfigId, true);
        GameObject nodePrombg = this.transform.FindChild("SkillNode").gameObject;
        string skillUpEffect = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EffectSkillUp").Value;
        GameObject skillUpEft = Singleton<InputOutputMG>.Ins.LoadResource(skillUpEffect);
        if (skillUpEft != null)
            NGUITools.AddChild(nodePrombg, skillUpEft, true);
        else
            DebugEx.Error("SettingTable error" + skillUpEffect);
        RoleSkillPanel.UpdateSkillTree(_talentConfigId);

        int skillOpenLevel = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(_talentConfigId).OpenLevel;
        // A single upgrade adds exactly one level, so equality catches the one step that reaches
        // OpenLevel.
        if (data._skillDatas.GetAllTalentSkills()[_talentConfigId].CurrentLevel == skillOpenLevel)
        {
            ShowSkillUnlockPanel();
        }
    }

    /// <summary>
    /// The reply body holds the level reached in response.lev. The cost is summed before the local
    /// level moves, and the level before the jump is kept for the unlock test. Afterwards the tree
    /// selection is reset and All_UpdateData is posted.
    /// </summary>
    void OnRoleTalentUpFullSrvReturnSuccess(object _EventData)
    {
        UpgradeToTopBtn.GetComponent<UIButton>().isEnabled = true;
        ushort readCode = (ushort)EventData.First(_EventData);
        if (readCode != 0)
        {
            Debug.Log("CP_UPFULL_TALENT return error: " + readCode);
            return;
        }
        byte[] dataOnly = (byte[])EventData.Second(_EventData);
        Cmd.HeroTalentUp_Response response = SerializerFunc.Deserialize<Cmd.HeroTalentUp_Response>(dataOnly);

        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[_talentConfigId];

        // Must run before UpgradeTalentSkillLevelToLevel, since the sum starts at the current
        // level.
        int cost = GetTalentSkillUpgradeCost(talentData, response.lev);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Gold_Change, -cost);

        int before = data._skillDatas.GetAllTalentSkills()[_talentConfigId].CurrentLevel;

        data._skillDatas.UpgradeTalentSkillLevelToLevel(_talentConfigId, response.lev);

        this.RoleSkillPanel.UpdateSkillInfor(_talentConfigId, true);

        GameObject nodePrombg = this.transform.FindChild("SkillNode").gameObject;
        string skillUpEffect = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EffectSkillUp").Value;
        GameObject skillUpEft = Singleton<InputOutputMG>.Ins.LoadResource(skillUpEffect);
        if (skillUpEft != null)
            NGUITools.AddChild(nodePrombg, skillUpEft, true);
        else
            DebugEx.Error("SettingTable error" + skillUpEffect);

        RoleSkillPanel.UpdateSkillTree(_talentConfigId);

        int skillOpenLevel = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(_talentConfigId).OpenLevel;
        // A multi-level jump can pass OpenLevel, so a crossing test replaces the equality used for
        // single upgrades.
        if (data._skillDatas.GetAllTalentSkills()[_talentConfigId].CurrentLevel >= skillOpenLevel && before < skillOpenLevel)
        {
            ShowSkillUnlockPanel();
        }

        // Goes through OnSkillSelected back into UpdateSkillInfor, which can move _talentConfigId
        // to a different row's talent.
        RoleSkillTree.ResetSelectSkill();

        EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData);
    }

    /// <summary>
    /// Cost of leaving level L for L+1, in three linear bands: up to 25 it is Depletion +
    /// L*DepGrow1; to 50 it adds 24*DepGrow1 + (L+1-25)*DepGrow2; above that it adds 25*DepGrow2 +
    /// (L+1-50)*DepGrow3. Example with Depletion 100, DepGrow1 10, DepGrow2 20: 24 to 25 costs 340,
    /// and 25 to 26 costs 100+240+20 = 360.
    /// </summary>
    public static int GetTalentSkillUpgradeCost(RoleTalentSkillData talentSkillData)
    {
        int nextLevelCost = 0;
        if (talentSkillData.CurrentLevel + 1 <= 25)
        {
            nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + talentSkillData.CurrentLevel * talentSkillData.TalentSkillConfigData.DepGrow1;
        }
        else if (talentSkillData.CurrentLevel + 1 <= 50)
        {
            nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + 24 * talentSkillData.TalentSkillConfigData.DepGrow1 + (talentSkillData.CurrentLevel + 1 - 25) * talentSkillData.TalentSkillConfigData.DepGrow2;
        }
        else if (talentSkillData.CurrentLevel + 1 >= 51)
        {
            nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + 24 * talentSkillData.TalentSkillConfigData.DepGrow1 + 25 * talentSkillData.TalentSkillConfigData.DepGrow2
                + (talentSkillData.CurrentLevel + 1 - 50) * talentSkillData.TalentSkillConfigData.DepGrow3;
        }
        return nextLevelCost;
    }

    /// <summary>
    /// Adds the same per-level formula for each level i from CurrentLevel up to toLevel-1, and
    /// returns 0 when toLevel is not above CurrentLevel. Example with the numbers above: from 24 to
    /// 26 costs 340+360 = 700.
    /// </summary>
    private int GetTalentSkillUpgradeCost(RoleTalentSkillData talentSkillData, int toLevel)
    {
        int sumCost = 0;
        for (int i = talentSkillData.CurrentLevel; i < toLevel; i++)
        {
            int nextLevelCost = 0;
            if (i + 1 <= 25)
            {
                nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + i * talentSkillData.TalentSkillConfigData.DepGrow1;
            }
            else if (i + 1 <= 50)
            {
                nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + 24 * talentSkillData.TalentSkillConfigData.DepGrow1 + (i + 1 - 25) * talentSkillData.TalentSkillConfigData.DepGrow2;
            }
            else if (i + 1 >= 51)
            {
                nextLevelCost = talentSkillData.TalentSkillConfigData.Depletion + 24 * talentSkillData.TalentSkillConfigData.DepGrow1 + 25 * talentSkillData.TalentSkillConfigData.DepGrow2
                    + (i + 1 - 50) * talentSkillData.TalentSkillConfigData.DepGrow3;
            }
            sumCost += nextLevelCost;
        }
        return sumCost;
    }

    /// <summary>
    /// Opens the unlock panel, puts it at z -2000 and passes it the current talent config id.
    /// </summary>
    void ShowSkillUnlockPanel()
    {
        GameObject panel = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.OpenSkillPanel, UIEffectType.None);
        panel.transform.localPosition = new Vector3(0, 0, -2000);
        panel.GetComponent<OpenSkillPanelLogic>().SetSkillId(_talentConfigId);
    }
}
