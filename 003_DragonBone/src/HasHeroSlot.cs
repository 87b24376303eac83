/*
 * Fills a shop slot for a hero and draws extra detail from the player's role data when the hero is
 * owned. SetHeroItemData sets the icon, a fixed background, the quality colour of the frame and
 * name, the role label, and the level, fighting capacity and evolve stars. For a hero missing from
 * m_RoleDatas, it shows zeros and empty stars instead. A click selects the hero and opens the old
 * role panel as a modal.
 */
using UnityEngine;

public class HasHeroSlot : UnityEngine.MonoBehaviour {

    public UITexture Texture;
    public UITexture BgTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroName;
    public UILabel CapabilityLabel;
    public UILabel HeroTypeLabel;
    public UILabel HeroDegreeLabel;
    public GameObject stars;

    /// <summary>
    /// Kept from SetHeroItemData so OnClick can pass it to the role panel.
    /// </summary>
    private int heroID;

    void Start()
    {
        
    }
   
    public void SetHeroItemData(ShopHeroData data, int iDataIndex)
    {
        if (data == null)
        {
            return;
        }
        heroID = data.heroShopConfig.ActorHeroID;
        // Formats 1 as "01", the frame suffix appended to the icon base name.
        string iconNum = string.Format("{0:D2}", 1);

        
        ActorCommonConfig ar_common_data = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        TexTexture heroTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(ar_common_data.ImageIcon + iconNum, ar_common_data.ImageAtlas, null);
        if (heroTex != null)
        {
            heroTex.setUITexture(Texture);
        }
        

        TexTexture headBgTex = Singleton<TextureAtlasMG>.Ins.getTextureByName("button_7", "IconAtlas", null);
        if (null != headBgTex)
        {
            headBgTex.setUITexture(BgTexture);
            // The background is scaled to 29 only when its texture was found.
            BgTexture.transform.localScale = new Vector3(29, 29, 1);
        }

        Vector3 scale = Texture.transform.localScale;
        // Multiplies the current scale, so repeated calls keep shrinking the icon.
        Texture.transform.localScale = new Vector3(scale.x * 0.7f, scale.y * 0.7f, 1);

        if (null != HeroQualitySprite && Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroID))
        {
            // Indexes m_RoleDatas only when the hero is in the dictionary.
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
        }

        string heroNameText = Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfigByKey(ar_common_data.Name).cn;
        // Colours the name by quality only for owned heroes; other heroes show the plain localized
        // name.
        HeroName.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroID)
                        ? UnityUtility.GetColourStringByQuality(heroNameText, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality())
                        : heroNameText;
        // HeroType 1, 2 and 3 each set a fixed role label; any other value leaves the label's
        // previous text.
        switch (data.heroShopConfig.HeroType)
        {
            case 3:
                HeroTypeLabel.text = "辅助";
                break;
            case 1:
                HeroTypeLabel.text = "肉盾";
                break;
            case 2:
                HeroTypeLabel.text = "输出";
                break;
            default:
                break;
        }
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(data.heroShopConfig.ActorHeroID))
        {
            HeroDegreeLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID]._Level.ToString();
            CapabilityLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID].fightingCapacity.ToString();
            setStars(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID].GetEvoloveStar());
        }
        else
        {
            // Unowned heroes show 0 for level and capability, and five empty stars.
            HeroDegreeLabel.text = "0";
            CapabilityLabel.text = "0";
            setStars(0);
        }

        
    }

    private void setStars(int starNum)
    {
        // Caps the count at 5 so lookups stay within star1 to star5. The stars object must contain
        // these children, each with a UITexture.
        if (starNum > 5)
        {
            starNum = 5;
        }

        TexTexture starTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas", null);
        TexTexture starEmptyTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_empty", "IconAtlas", null);


        if (null != starTexture)
        {

            // For example, starNum 3 fills star1 to star3, and the second loop sets star4 and
            // star5 to the empty texture.
            for (int i = 0; i < starNum; ++i)
            {
                int currentIndex = i + 1;
                UITexture currentStar = stars.transform.Find("star" + currentIndex).GetComponent<UITexture>();
                starTexture.setUITexture(currentStar);
                currentStar.transform.localScale = new Vector3(14, 14, 1);

            }
        }

        if (null != starEmptyTexture && starNum < 5)
        {

            for (int i = 0; i < 5-starNum; ++i)
            {
                int currentIndex = i  + 1 + starNum;
                UITexture currentStar = stars.transform.Find("star" + currentIndex).GetComponent<UITexture>();
                starEmptyTexture.setUITexture(currentStar);
                currentStar.transform.localScale = new Vector3(14, 14, 1);

            }
        }
        // Re-lays out the grid after the textures and scales change.
        stars.GetComponent<UIGrid>().Reposition();

    }





    private void OnClick()
    {
        RolePanelScript.SetselectHeroId(heroID);
        UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, false, UIEffectType.None);
    }

}
