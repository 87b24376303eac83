/*
 * Fills a shop slot for a hero the player lacks. SetHeroItemData stores the shop data, draws the
 * hero's icon and localized name from the actor config, and lays the shade mask over the slot. A
 * click then opens the panel for obtaining the hero's consume item, with the required count.
 */
using UnityEngine;

public class DontHaveHeroSlot : MonoBehaviour
{
    public UITexture Texture;
    public UITexture GrayTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroName;

    private ShopHeroData currentData;

    void Start()
    {

    }

    public void SetHeroItemData( ShopHeroData data, int iDataIndex)
    {
        if (data == null)
        {
            return;
        }
        currentData = data;
        // Formats 1 as two digits, giving "01", which is appended to the icon base name to pick
        // the frame.
        string iconNum = string.Format("{0:D2}", 1);


        ActorCommonConfig ar_common_data = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);

        TexTexture heroTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(ar_common_data.ImageIcon + iconNum, ar_common_data.ImageAtlas, null);
        if (heroTex != null)
        {
            heroTex.setUITexture(Texture);
        }

        Vector3 scale = Texture.transform.localScale;
        // Multiplies the current scale, so each call shrinks the icon again, for example 1 → 0.7 →
        // 0.49.
        Texture.transform.localScale = new Vector3(scale.x * 0.7f, scale.y * 0.7f, 1);

        HeroName.text = Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfigByKey(ar_common_data.Name).cn;

        setMask();
    }


    private void setMask()
    {
        TexTexture mask = Singleton<TextureAtlasMG>.Ins.getTextureByName("shade", "IconAtlas", null);
        if (null != mask)
        {
            mask.setUITexture(GrayTexture);
        }

        // Fixes the mask's draw depth at 7, whatever the depth of the hero texture.
        GrayTexture.depth = 7;
        
    }


    private void OnClick()
    {
        // Uses DiscountNum only when Discount is exactly 1; any other value falls back to
        // ConsumeItemNum. Relies on SetHeroItemData having stored currentData.
        int needNum = 0;
        if (currentData.heroShopConfig.Discount == 1)
        {
            needNum = currentData.heroShopConfig.DiscountNum;
        }
        else
        {
            needNum = currentData.heroShopConfig.ConsumeItemNum;
        }

        GetGoodWayPanelUIScript.Create(currentData.heroShopConfig.ConsumeItemID, needNum);
    }

}
