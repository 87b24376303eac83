/*
 * Displays the selected hero's portrait, name, hero type, evolve stars, quality colour and skill
 * icons. It draws once in Start for RolePanelScript's selected hero, again whenever a Select_Hero
 * notification carries a hero ID, and for the current selection on Role_Out_Fight_Refresh.
 * InitAttributeItem sets the quality sprite before calling UpdateView, whereas the refresh path
 * calls UpdateView alone and leaves the quality sprite as it was. The listeners and the UI enable
 * event are paired with removal and a disable event in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;


public class HeroAttributeInfoPanelLogic : MonoBehaviour 
{
    public UITexture HeroInsert;
    public UITexture  m_texLineBg;
    public UISprite QualitySprite;
    public UISprite m_sptHeroTypeSprite;
    public UILabel m_lblHeroName;

    /// <summary>
    /// Star slots; the list needs at least ms_iHeroStarMaxNum entries, because SetStars indexes
    /// each of them.
    /// </summary>
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;

    public List<UITexture> m_texActiveSkillTextureArray;

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, this.InitAttributeItem);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
    }

    void Start()
    {
        InitAttributeItem(RolePanelScript.GetselectHeroId());

		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.HeroAttribute, EventHandleType.Immediately);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, this.InitAttributeItem);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);

		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.HeroAttribute);
    }

    void UpdateView(int heroId)
    {
        AttributeData pAttributeHP = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].m_AttributeDatas[(int)AttributeType.hp_max];

        RoleData heroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        m_lblHeroName.text = heroData._Name;

        // The hero type comes from the hero shop table, not from the role data.
        SetHeroType(GetHeroType(heroId));

        SetStars(heroData.GetEvoloveStar());
        
        UpdateSkillInfo(heroData);

        int configId = heroData._ConfigId;
        // The portrait and its atlas come from the actor common table entry for the hero's config
        // ID; a missing texture only logs an error.
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(configId).Inset, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(configId).InsetAtlas);


        if (null != tex)
        {
            tex.setUITexture(HeroInsert);
        }
        else
        {
            DebugEx.Error("缺少英雄插画,请检查资源");
        }



                tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("line_00", "IconAtlas");
        if(null != tex)
        {
            tex.setUITexture(m_texLineBg);
        }

    }

    void SetStars(int starNum)
    {
        // The star count is capped at the global maximum before drawing.
        if(starNum > UIGlobalData.ms_iHeroStarMaxNum)
        {
            starNum = UIGlobalData.ms_iHeroStarMaxNum;
        }

        // If the star texture is missing, slot visibility is left unchanged, but the layout below
        // still runs.
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas");
        if (null != tex)
        {
            for(int i = 0; i != UIGlobalData.ms_iHeroStarMaxNum; ++i)
            {
                if(i < starNum)
                {
                    UITexture texTemp = m_goStarList[i].GetComponent<UITexture>();
                    tex.setUITexture(texTemp);

                    float fScale = starNum - i;             // 左手法则 初始星星的方向在z轴负方向
                    // The z scale counts down from the first slot: with 3 stars the slots get 3, 2
                    // and 1.
                    texTemp.transform.localScale = new Vector3(UIGlobalData.ms_fHeroAttributeInfoPanelStarSize, UIGlobalData.ms_fHeroAttributeInfoPanelStarSize, fScale);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }

        // The stored center's z is overwritten with -6 on every call before the first starNum
        // slots are handed to the layout helper.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6f);
        UnityUtility.SetUIGameObjectPosOnLeft(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }


    /// <summary>
    /// Scans the shop table for the first config whose ActorHeroID matches the hero; 0 means no
    /// match was found.
    /// </summary>
    int GetHeroType(int iHeroID)
    {
        foreach(HeroShopConfig config in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            if(config.ActorHeroID == iHeroID)
		    {
			    return config.HeroType;
		    }
        }
        return 0;
    }

    void SetHeroType(int iHeroType)
    {
        // Types 1-3 map to lei_01 through lei_03; any other value, including 0, keeps the current
        // sprite.
        switch(iHeroType)
        {
            case 3:    // set atk hero
                m_sptHeroTypeSprite.spriteName = "lei_03";
                break;
                
            case 1:
                m_sptHeroTypeSprite.spriteName = "lei_01";
                break;
                
            case 2:
                m_sptHeroTypeSprite.spriteName = "lei_02";
                break;

            default:
                break;
        }
    }

    // 根据英雄ID更新技能 英雄技能分为主动技能组和被动技能组
    void UpdateSkillInfo(RoleData hero)
    {
        RoleSkillData activeSkillData = null;
        RoleTalentSkillData passiveSkillData = null;
        // Only the first four talent keys are read, so at least four entries are expected. Key 0
        // marks an empty slot and leaves that icon unchanged.
        List<int> keys = new List<int>(hero._skillDatas.GetAllTalentSkills().Keys);
        for (int i = 0; i < 4; i++)
        {
            int key = keys[i];
            if (key == 0)
            {
                continue;
            }
           
            {
				// Each talent's configured Skill is the key into the active skill dictionary, and
				// slot i gets that active skill's icon.
				passiveSkillData = hero._skillDatas.GetAllTalentSkills()[key];              // 获得被动技能
				activeSkillData = hero._skillDatas.GetAllActiveSkills()[passiveSkillData.TalentSkillConfigData.Skill];      // 由于ID不同 实际是从列表中加载
                SetSkillSubIcon(i, activeSkillData);
            }
        }
    }

    // 给英雄技能列表赋
    private void SetSkillSubIcon(int iSkillIndex, RoleSkillData activeSkillData)
    {
        // The 45x45 scale is applied only when the icon texture is found.
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(activeSkillData.SkillIconName, activeSkillData.SkillIconAtlas);
        if (null != tex)
        {
            tex.setUITexture(m_texActiveSkillTextureArray[iSkillIndex]);
            m_texActiveSkillTextureArray[iSkillIndex].transform.localScale = new Vector3(45f, 45f, 1);
        }
    }

    void InitAttributeItem(int heroId)
    {
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());
        UpdateView(heroId);
    }
    void OnRoleRefresh()
    {
        UpdateView(RolePanelScript.GetselectHeroId());
    }
}
