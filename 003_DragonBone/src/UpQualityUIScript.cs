/*
 * Shows a before-and-after comparison panel for a hero's quality upgrade: the previous HP, attack
 * and defence values next to the current ones, two avatar slots and, when one opens, a talent
 * skill. The caller must pass in the data through setBeforeHeroData and setCurHeroData before
 * Start runs, because Start builds the whole view from the stored fields. setBeforeHeroData copies
 * the numbers out at once, so later changes to that role object do not alter the "before" column.
 * Closing the panel destroys its GameObject.
 */
using UnityEngine;

public class UpQualityUIScript : MonoBehaviour
{
    public UILabel BeforeHpLabel;
    public UILabel BeforeAtkLabel;
    public UILabel BeforeDefLabel;

    public UILabel HpTitleLabel;
    public UILabel AtkTitleLabel;
    public UILabel DefTitleLabel;

    public UILabel HpLabel;
    public UILabel AtkLabel;
    public UILabel DefLabel;

    public HeroAvatarSlot CurHeroAvatarSlot;
    public HeroAvatarSlot BeforeHeroAvatarSlot;
    public GameObject CloseBtn;

    public GameObject m_goTalentSkillRoot;
    public UISprite m_sptTalentSkillIconBg;
    public UITexture m_texTalentSkillIcon;
    public UILabel m_goTalentSkillDes;
    public UILabel m_lblTalentSkillTitle;

    // current hero's data
    private RoleData m_CurData;
    /// <summary>
    /// These four fields are snapshots taken in setBeforeHeroData.
    /// </summary>
    private int m_HpNum;
    private int m_AtkNum;
    private int m_DefNum;
    private int m_Quality;

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UpdateView();

        // Runs even when UpdateView returns early, so the titles are always set.
        setPanelLabel();
    }

    private void setPanelLabel()
    {
        HpTitleLabel.text = Localization.instance.Get("prefabs_97_01");
        AtkTitleLabel.text = Localization.instance.Get("prefabs_97_02");
        DefTitleLabel.text = Localization.instance.Get("prefabs_97_03");
    }


    public void setBeforeHeroData(RoleData data)
    {
        // Reads the same attribute entry and element indices that UpdateView uses for the current
        // values, so the two columns line up.
        var attrData = data.m_AttributeDatas[8];
        m_HpNum = attrData._PropertiesChangeByValue[5];
        m_AtkNum = attrData._PropertiesChangeByValue[3];
        m_DefNum = attrData._PropertiesChangeByValue[4];

        m_Quality = data.GetQuality();
    }

    public void setCurHeroData(RoleData curData)
    {
        m_CurData = curData;
    }

    /// <summary>
    /// 界面更新
    /// </summary>
    private void UpdateView()
    {
        var heroItem = Singleton<HeroShopMG>.Ins.shopHerosList.Find(x => x.heroShopConfig.ActorHeroID == m_CurData.heroID);

        // With no matching shop entry, nothing below is filled in, including the stat labels and
        // the talent skill section.
        if (heroItem == null)
        {
            return;
        }
        
        // The old slot shows the stored old quality but the current evolve star count, since no
        // star count is saved for the old hero.
        BeforeHeroAvatarSlot.setQuality(m_Quality);
        BeforeHeroAvatarSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(heroItem, false, false, false, false);

        if (m_CurData.GetEvoloveStar() > 0)
        {
            BeforeHeroAvatarSlot.GetComponent<HeroAvatarSlot>().setStars(m_CurData.GetEvoloveStar());
        }

        CurHeroAvatarSlot.setQuality(m_CurData.GetQuality());
        CurHeroAvatarSlot.GetComponent<HeroAvatarSlot>().SetHeroItemData(heroItem, false, false, false, false);

        if (m_CurData.GetEvoloveStar() > 0)
        {
            CurHeroAvatarSlot.GetComponent<HeroAvatarSlot>().setStars(m_CurData.GetEvoloveStar());
        }

        BeforeHpLabel.text = m_HpNum.ToString();
        BeforeAtkLabel.text = m_AtkNum.ToString();
        BeforeDefLabel.text = m_DefNum.ToString();

        var attrData = m_CurData.m_AttributeDatas[8];
       
        HpLabel.text = attrData._PropertiesChangeByValue[5].ToString();
        AtkLabel.text = attrData._PropertiesChangeByValue[3].ToString();
        DefLabel.text = attrData._PropertiesChangeByValue[4].ToString();

        UpdateTalentSkill();
    }

    private void UpdateTalentSkill()
    {
        if (m_CurData != null)
        {
            // The upgrade table is keyed by quality, so the entry for the new quality says which
            // talent skill it opens.
            AdvancedNewConfig advance = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(m_CurData.GetQuality());

            if (advance == null)
            {
                DebugEx.Error("Can't find AdvancedNewConfig heroId = " + m_CurData.heroID);
                return;
            }

            if (advance.OpenSkill > 0)
            {
                // Raises the opened skill to level 1 before the lookup. This changes the role's
                // skill data, not just the display.
                m_CurData._skillDatas.UpgradeTalentSkillLevelToLevel(advance.OpenSkill, 1);
                RoleTalentSkillData talentSkillData = null;
                if (m_CurData._skillDatas.GetAllTalentSkills().TryGetValue(advance.OpenSkill, out talentSkillData))
                {
                    TexTexture talentSkillIconTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(talentSkillData.TalentSkillConfigData.TalentIconName, talentSkillData.TalentSkillConfigData.TalentIconAtlas, null);

                    if (talentSkillIconTexture != null)
                    {
                        talentSkillIconTexture.setUITexture(m_texTalentSkillIcon);
                    }
                    UnityUtility.SetHeroColourByEvolveStar(m_sptTalentSkillIconBg, m_CurData.GetQuality());

                    SettingConfig attrSettingCof = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Shuxing" + talentSkillData.TalentSkillConfigData.InitAtrri);
                    string attrName = Localization.instance.Get(attrSettingCof.Value);
                    // For example, Number 50, Growing 20 and level 3 give (50 + 40) / 10 = 9.0.
                    float curValue = (talentSkillData.TalentSkillConfigData.Number + talentSkillData.TalentSkillConfigData.Growing * (talentSkillData.CurrentLevel - 1)) / 10.0f;
                    float nextValue = (talentSkillData.TalentSkillConfigData.Number + talentSkillData.TalentSkillConfigData.Growing * talentSkillData.CurrentLevel) / 10.0f;

                    string attrValue = string.Empty;

                    if (talentSkillData.TalentSkillConfigData.InitAtrri == 107
                        || talentSkillData.TalentSkillConfigData.InitAtrri == 106
                        || talentSkillData.TalentSkillConfigData.InitAtrri == 102)//百分比的处理方式比较特殊
                    {
                        // For these attribute ids the value is scaled again. For example, 2500 /
                        // 1000 gives "2.5%".
                        attrValue = (curValue / 1000f).ToString("0.0") + "%";
                    }
                    else
                    {
                        // Adding 1 moves the fraction into [1, 2), so halves round up for positive
                        // values. For example, 7.5 gives Round(1.5) - 1 + 7 = 8, and 6.5 gives 7.
                        curValue = Mathf.Round(curValue - (int)curValue + 1) - 1 + (int)curValue;
                        nextValue = Mathf.Round(nextValue - (int)nextValue + 1) - 1 + (int)nextValue;
                        attrValue = curValue.ToString();
                    }
                    // The localized description is used as a format string, with the value as {0}.
                    m_goTalentSkillDes.text = string.Format(Localization.instance.Get(talentSkillData.TalentSkillConfigData.Des), attrValue);
                    m_lblTalentSkillTitle.text = Localization.instance.Get("TalentSkillopen_06") + Localization.instance.Get(talentSkillData.TalentSkillConfigData.Name);

                    m_goTalentSkillRoot.SetActive(true);
                    return;
                }
            }
        }

        // Reached when there is no current data, the quality opens no skill, or the skill is not
        // found.
        m_goTalentSkillRoot.SetActive(false);
    }

    // 关闭按钮点击
    void OnCloseBtnClick(GameObject obj)
    {
        // Destroys the whole panel object, not only the button.
        Destroy(gameObject);
    }
}
