/*
 * Renders one hero slot in a list and reacts to clicks on it. SetHeroItemData sets the portrait,
 * name and type icon, then picks one of three states: hired (the player owns a RoleData for the
 * hero), hireable from fragments, or locked. Each state toggles the stars, capability, level, mask
 * and fragment bar and colors the name. OnClick follows the same flags: a hired hero invokes
 * mCallback with the actor id, a hireable one sends CP_HIREHERO_FRAG with the fragment item id,
 * and a locked one opens the acquisition panel. SetHeroItemData sets heroID and currentHeroData,
 * so it must run before any click.
 */
using Cmd;
using Net;
using System.Collections.Generic;
using UnityEngine;

public class HeroItemSlot : MonoBehaviour
{
    public UITexture Texture;

    public UITexture BgTexture;

    public UISprite HeroQualitySprite;

    public UILabel HeroName;

    public UILabel CapabilityLabel;

    public UISprite HeroTypeSprite;

    public UILabel HeroDegreeLabel;

    public GameObject stars;

    public GameObject Capability;

    public UISprite maskTexture;

    public UISlider heroFragmentNumBar;

    public UILabel FightCLabel;

    public UILabel AwardLabel;

    /// <summary>
    /// Receives the actor hero id (heroShopConfig.ActorHeroID), not the shop config id.
    /// </summary>
    public delegate void m_callback(int thisHeroID);
    public m_callback mCallback;

    //Unit notify new function
    public GameObject m_goNotifyPot;

    /// <summary>
    /// Must hold at least UIGlobalData.ms_iHeroStarMaxNum entries, since setStars indexes each of
    /// them.
    /// </summary>
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;

    int heroID;

    ShopHeroData currentHeroData;

    // Use this for initialization
    void Start()
    {
        LabelTextInit();
    }

    public void SetHeroItemData(ShopHeroData data, int iDataIndex)
    {
        if (data == null)
            return;
        currentHeroData = data;
        heroID = data.heroShopConfig.ActorHeroID;
        ActorCommonConfig actConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(heroID);

        // Init avatar frame and icon
        setAvatar(actConfig);

        setHeroType(data);

        // The state methods color HeroName.text, which setAvatar has just reset to the plain
        // localized name. A hired flag without a matching RoleData falls through to the other
        // branches, so the RoleData lookups in HasHire always find an entry.
        if(data.HasHireed && Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroID))
        {
            HasHire();

            // Process notify function
            UpdateNotifyState(heroID, true);
        }
        else if (data.CanHireed)
        {
            CanHire();

            // Process notify function
            UpdateNotifyState(heroID, false);
        }
        else
        {
            NotHire();
            if (m_goNotifyPot != null)
            {
                m_goNotifyPot.SetActive(false);
            }            
        }
    }

    /// <summary>
    /// For a hired hero the dot shows when any of the five upgrade checks passes, and for a
    /// hireable hero it always shows; locked heroes never reach this method, and SetHeroItemData
    /// hides their dot itself.
    /// </summary>
    private void UpdateNotifyState(int heroID, bool bHasHire)
    {
        if (m_goNotifyPot != null)
        {
            if (bHasHire)
            {
                RoleData data = null;
                if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out data))
                {
                    if (MainSceneNotice.CheckHeroCanStartUp(data)
                        || MainSceneNotice.CheckCanRoleEvolve(data)
                        || MainSceneNotice.CheckHeroCanEquipEvolve(data)
                        || MainSceneNotice.CheckHeroCanEquipStrength(data)
                        || MainSceneNotice.CheckHeroTalentSkill(data))
                    {
                        //show notify
                        m_goNotifyPot.SetActive(true);
                    }
                    else
                    {
                        m_goNotifyPot.SetActive(false);
                    }
                }
                else
                {
                    m_goNotifyPot.SetActive(false);
                }
            }
            else
            {
                //show notify
                m_goNotifyPot.SetActive(true);
            }
        }
    }
    
    private void LabelTextInit()
    {
        FightCLabel.text = Localization.instance.Get("prefabs_46_01");
        AwardLabel.text = Localization.instance.Get("prefabs_46_02");
    }

    void setAvatar(ActorCommonConfig actorConfig)
    {
        // Formats 1 as "01", so an ImageIcon of "hero_a" looks up "hero_a01" in ImageAtlas.
        string spriteStr = string.Format("{0:D2}", 1);
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(actorConfig.ImageIcon + spriteStr
                                                                    , actorConfig.ImageAtlas);
        if (tex != null)
        {
            tex.setUITexture(Texture);
        }

        HeroName.text = Localization.instance.Get(actorConfig.Name);
    }

    void setHeroType(ShopHeroData data)
    {
        // HeroType values 1 to 3 each pick a sprite; any other value leaves the sprite set by
        // earlier use of this slot.
        switch (data.heroShopConfig.HeroType)
        {
            case 3:
                HeroTypeSprite.spriteName = "lei_03";
                break;
            case 1:
                HeroTypeSprite.spriteName = "lei_01";
                break;
            case 2:
                HeroTypeSprite.spriteName = "lei_02";
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// num is the fill ratio. At 1 or more the count text is cleared and the award label shown;
    /// below 1 the award label is hidden and hasNum/needNum is shown, e.g. 15/60. Needs the child
    /// objects num, AwardLabel and Foreground.
    /// </summary>
    void setheroFragmentNumBar(float num, int hasNum, int needNum)
    {
        if (heroFragmentNumBar != null)
        {
            heroFragmentNumBar.sliderValue = num;
            if (num >= 1.0f)
            {
                heroFragmentNumBar.transform.Find("num").GetComponent<UILabel>().text = string.Empty;
                heroFragmentNumBar.transform.Find("AwardLabel").gameObject.SetActive(true);
                heroFragmentNumBar.transform.Find("Foreground").GetComponent<UISprite>().spriteName = "Progress_06";
            }
            else
            {
                heroFragmentNumBar.transform.Find("num").GetComponent<UILabel>().text = hasNum + "/" + needNum;
                heroFragmentNumBar.transform.Find("AwardLabel").gameObject.SetActive(false);
                heroFragmentNumBar.transform.Find("Foreground").GetComponent<UISprite>().spriteName = "Progress _01";
            }
        }
    }

    void setStars(int starNum)
    {
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum)
            starNum = UIGlobalData.ms_iHeroStarMaxNum;

        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas");
        // If the star texture is missing, star visibility stays as it was, but positions are still
        // recomputed below.
        if (tex != null)
        {
            for(int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
            {
                if( i < starNum )
                {
                    UITexture uiTexture = m_goStarList[i].GetComponent<UITexture>();
                    tex.setUITexture(uiTexture);                    
                    uiTexture.transform.localScale = new Vector3(UIGlobalData.ms_fHeroPanelIconStarSize, UIGlobalData.ms_fHeroPanelIconStarSize, 1);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }

        //Starts position set
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6f);
        // Passes the range 0..starNum of the star list together with the center (z forced to -6)
        // and the interval.
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }

    /// <summary>
    /// Reads the owned RoleData for stars, capability, level and quality; SetHeroItemData calls
    /// this only when m_RoleDatas contains heroID, since otherwise the indexer would throw.
    /// </summary>
    void HasHire()
    {
        showStar(true);
        showCapability(true);
        showHeroDegree(true);
        showMask(false);
        showHeroFragmentNumBar(false);
        HeroName.text = UnityUtility.GetColourStringByQuality(HeroName.text, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
    }

    void CanHire()
    {
        showStar(false);
        showCapability(false);
        showHeroDegree(false);
        showHeroFragmentNumBar(true);
        showMask(false);
        // A hireable hero always shows a full bar: (1, 1, 1) takes the num >= 1 branch, which
        // shows the award label instead of a count.
        setheroFragmentNumBar(1, 1, 1);
        HeroName.text = UnityUtility.GetColourStringByQuality(HeroName.text, 1);
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
    }

    void NotHire()
    {
        showStar(false);
        showCapability(false);
        showHeroDegree(false);
        showMask(true);
        showHeroFragmentNumBar(true);
        HeroName.text = UnityUtility.GetColourStringByQuality(HeroName.text, 1);
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
        // Fragment progress: 15 held of 60 needed gives 0.25 and the text 15/60. The need comes
        // from the exchange table keyed by the fragment id plus 319592500. If the need is 0, the
        // float division gives Infinity, which takes the full-bar branch; with 0 held it gives
        // NaN, which fails >= 1 and shows 0/0.
        int heroFragmentID = getHeroFragmentID(heroID);

        int needNum = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey((heroFragmentID + 319592500)).ExchangeItemNum;
        int hasNum = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(heroFragmentID) ? Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[heroFragmentID].itemnum : 0;
        float showNum = hasNum * 1.0f / needNum * 1.0f;
        setheroFragmentNumBar(showNum, hasNum, needNum);
    }

    int getHeroFragmentID(int heroID)
    {
        // Follows actor common config, then RelateActor, then actor config, then ExchangeItemID;
        // OnClick uses the same chain for the hire request and the acquisition panel.
        int actId = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(heroID).RelateActor;
        int heroFragmentId = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(actId).ExchangeItemID;
        return heroFragmentId;
    }

    void showStar(bool showOrNot)
    {
        // The stars root is activated in every state; hired heroes show their evolve star from
        // RoleData, and others show the shop's AdvancedLevel.
        stars.SetActive(true);
        if (showOrNot == true)
        {
            setStars(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetEvoloveStar());
        }
        else
        {
            setStars(currentHeroData.heroShopConfig.AdvancedLevel);
        }
    }

    void showHeroFragmentNumBar(bool showOrNot)
    {
        heroFragmentNumBar.gameObject.SetActive(showOrNot);
    }

    void showCapability(bool showOrNot)
    {
        Capability.SetActive(showOrNot);
        if (showOrNot == true)
            setCapability();
    }

    void showHeroDegree(bool showOrNot)
    {
        HeroDegreeLabel.gameObject.SetActive(showOrNot);
        BgTexture.gameObject.SetActive(showOrNot);
        if (showOrNot == true)
            setDegree();
    }

    void showMask(bool showOrNot)
    {
        maskTexture.gameObject.SetActive(showOrNot);
        if (showOrNot == true)
            setMask();
    }

    void setCapability()
    {
        CapabilityLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].fightingCapacity.ToString();
    }

    void setDegree()
    {
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("button_7", "IconAtlas");
        if (tex != null)
        {
            tex.setUITexture(BgTexture);
            BgTexture.transform.localScale = new Vector3(29, 29, 1);
        }

        HeroDegreeLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._Level.ToString();
    }

    void setMask()
    {
        
    }

    /// <summary>
    /// Branches on the flags alone, without the RoleData check that SetHeroItemData applies, so a
    /// slot drawn as hireable or locked still invokes mCallback when HasHireed is set.
    /// </summary>
    void OnClick()
    {
        if (currentHeroData.HasHireed)
        {
            if (mCallback != null)
            {
                mCallback(heroID);
            }
        }
        else if (currentHeroData.CanHireed)
        {
            Cmd.CreateHero_Request request = new Cmd.CreateHero_Request();
            // Hiring from fragments sends the fragment item id, not the shop config id that the
            // detail panel's hire request sends.
            request.templateidx = getHeroFragmentID(heroID);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_HIREHERO_FRAG, request);
        }
        else
        {
            // Locked: opens the acquisition panel for the fragment item, using the full exchange
            // count as the need and the same table key as NotHire.
            int needNum = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey((getHeroFragmentID(heroID) + 319592500)).ExchangeItemNum;

            // 打开获取途径框
            GetGoodWayPanelUIScript.Create(getHeroFragmentID(heroID), needNum);
        }
    }
}
