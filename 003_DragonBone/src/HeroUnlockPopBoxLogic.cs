/*
 * Fills an unlock pop-up with a hero's localized name and icon, looked up by hero ID in the actor
 * table; HeroTexture is found in Awake, so SetHeroData needs Awake to have run.
 */
using UnityEngine;
public class HeroUnlockPopBoxLogic : AchievementPopBoxLogic
{
	UITexture HeroTexture;

	// Use this for initialization
	void Awake () {
		HeroTexture = transform.GetComponentInChildren<UITexture>();
	}

    public void SetHeroData(int herotid)
    {
        // Formats 1 as "01", the suffix appended to ImageIcon; a missing texture leaves the
        // previous image.
        string strIcon = string.Format("{0:D2}", 1);
        ActorCommonConfig heroConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(herotid);
        _achieveName.text = Localization.instance.Get(heroConfig.Name);
        TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(heroConfig.ImageIcon + strIcon, heroConfig.ImageAtlas,null);
        if (texTexture != null)
		{
            texTexture.setUITexture(HeroTexture);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
