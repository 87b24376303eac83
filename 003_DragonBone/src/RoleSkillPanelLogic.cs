/*
 * Root of the hero skill panel. It localizes fixed labels, redraws the quality colour, tree and
 * selection on Select_Hero, and reports enable and disable to the UI system. It passes detail and
 * tree updates on to its two child views, and shows a marker when the shown talent can be upgraded
 * now.
 */
using UnityEngine;

public class RoleSkillPanelLogic : MonoBehaviour
{
    public RoleSkillInforLogic RoleSkillInfor;
    public RoleSkillTreeLogic RoleSkillTree;

    public UISprite QualitySprite;

    public  UILabel AutoUpgradeBtnLabel;
    public  UILabel UpgradeToTopBtnLabel;
    public  UILabel UpgradeBtnLabel;

    public  UILabel CostDesc;
    public  UILabel NoticeLabel;
    public  UILabel TalentLabel;
    public  UILabel SkillLabel;

    public GameObject m_goNotify;
    void Awake()
    {
        // Removed in OnDestroy with the same delegate.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, UpdateUIbyHeroIndex);
        AutoUpgradeBtnLabel.text = Localization.Localize("prefabs_94_01");
        UpgradeToTopBtnLabel.text = Localization.Localize("prefabs_94_02");
        UpgradeBtnLabel.text = Localization.Localize("prefabs_94_05");
        CostDesc.text = Localization.Localize("prefabs_94_03");
        NoticeLabel.text = Localization.Localize("prefabs_94_04");
        TalentLabel.text = Localization.Localize("prefabs_94_07");
        SkillLabel.text = Localization.Localize("prefabs_94_06");
    }

    void Start()
    {
        // Draws for the hero already selected, since Select_Hero only covers later changes.
        UpdateUIbyHeroIndex(RolePanelScript.GetselectHeroId());
    }

    void OnEnable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI,
            PanelType.RoleSkill, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    void OnDisable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI,
            PanelType.RoleSkill, null, EventHandleType.InUpdate);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, UpdateUIbyHeroIndex);
    }

    public void UpdateUIbyHeroIndex(int heroId)
    {
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());

        UpdateSkillTree();
        RoleSkillTree.ResetSelectSkill();
    }

    public void UpdateSkillInfor(int talentSkillConfigId, bool isTalantSkill)
    {
        RoleSkillInfor.UpdateSkillInfor(talentSkillConfigId, isTalantSkill);
        // The marker follows the talent just shown.
        m_goNotify.SetActive(checkCanUpdate(talentSkillConfigId));
    }

    /// <summary>
    /// The default 0 redraws every row with no level-up effect, since a row plays it only when its
    /// nonzero talent id matches.
    /// </summary>
    public void UpdateSkillTree(int talentSkillConfigId = 0)
    {
        RoleSkillTree.UpdateSkillTree(talentSkillConfigId);
    }

    /// <summary>
    /// True only when the talent is unlocked by quality, below the hero level, and gold covers one
    /// level; ids of 0 or less return false before any lookup. No box is popped here.
    /// </summary>
    private bool checkCanUpdate(int talentSkillConfigId)
    { 
       if (talentSkillConfigId <= 0)
        {
            return false;
        }

       int heroID = RolePanelScript.GetselectHeroId();
       RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
       int goldOwn = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
       RoleTalentSkillData talentData = data._skillDatas.GetAllTalentSkills()[talentSkillConfigId];
       int goldNeed = RoleSkillInforLogic.GetTalentSkillUpgradeCost(talentData);

       if (talentData.TalentSkillConfigData.AdvancedNewID <= data.GetQuality() && talentData.CurrentLevel < data._Level && goldOwn >= goldNeed)
       { 
           return true;
       }
       return false;
    }
}
