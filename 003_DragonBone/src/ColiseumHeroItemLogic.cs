/*
 * Shows one hero's avatar slot in coliseum team setup, built on HeroAvatarSlot. SetHeroItemData
 * draws the portrait, a fixed background, quality, level and stars from a RoleData. SetQueueSign
 * shows or hides a numbered corner badge for heroes sent out, and clicks go to
 * m_OnClickedDelegate.
 */
using UnityEngine;

public class ColiseumHeroItemLogic : HeroAvatarSlot
{
    public delegate void OnClickedDelegate(ColiseumHeroItemLogic col);
    public OnClickedDelegate m_OnClickedDelegate;
    public UITexture QueueTexture;
    public UILabel QueueLabel;
    /// <summary>
    /// Keeps the unshrunk portrait scale so repeated calls apply the 70% factor to the base;
    /// without it a base of 100 would become 70 and then 49.
    /// </summary>
    private Vector3 m_TextureBaseScale;
    private bool m_HasTextureBaseScale = false;


	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void SetHeroItemData(RoleData role)
    {
        // A null role returns and leaves the previous contents as they were.
        if (role == null)
        {
            return;
        }

        // str is always "01", added to the config's ImageIcon to name the portrait.
        string str = string.Format("{0:D2}", 1);
        ActorCommonConfig confData = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(role.heroID);
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(confData.ImageIcon + str, confData.ImageAtlas);
        if (tex != null)
        {
            tex.setUITexture(Texture);
        }

        TexTexture bgTex = Singleton<TextureAtlasMG>.Ins.getTextureByName("button_7", "IconAtlas");
        if (bgTex != null)
        {
            bgTex.setUITexture(BgTexture);
            BgTexture.transform.localScale = new Vector3(29, 29, 1);                     //設置背景圖片大小
        }
       
        // A portrait just set is pixel-perfect, so its size is the base; without one the last base
        // stays.
        if (tex != null || !m_HasTextureBaseScale)
        {
            m_TextureBaseScale = Texture.transform.localScale;
            m_HasTextureBaseScale = true;
        }
        Vector3 scale = m_TextureBaseScale;
        // Shrinks the portrait to 70% of its original scale.
        Texture.transform.localScale = new Vector3(scale.x * 0.7f, scale.y * 0.7f, 1f);

        if (HeroQualitySprite != null)
        {
            setQuality(role.GetQuality());
        }
        HeroDegreeLabel.text = role._Level.ToString();
        setStars(role.GetEvoloveStar());
    }

    /// <summary>
    /// 设置排锁标记
    /// </summary>
    /// <param name="outFight">是否出站</param>
    /// <param name="queueIndex">第几个出站</param>
    public void SetQueueSign(bool outFight, int queueIndex)
    {
        // Depth 9 is set even when the badge is then hidden.
        QueueTexture.depth = 9;
        if (outFight)
        {
            QueueTexture.gameObject.SetActive(true);
            QueueLabel.gameObject.SetActive(true);
        }
        else
        {
            QueueTexture.gameObject.SetActive(false);
            QueueLabel.gameObject.SetActive(false);
            return;
        }
        TexTexture tex = null;
        // Index 0 uses jiaobiao_2, 1 uses jiaobiao_1 and 2 uses jiaobiao_3; any other index keeps
        // the current badge texture but still sets the label.
        switch (queueIndex)
        {
            case 0:
                tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("jiaobiao_2", "IconAtlas");
                break;
            case 1:
                tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("jiaobiao_1", "IconAtlas");
                break;
            case 2:
                tex = Singleton<TextureAtlasMG>.Ins.getTextureByName("jiaobiao_3", "IconAtlas");
                break;
        }
        if (tex != null)
        {
            tex.setUITexture(QueueTexture);
        }
        // The label counts from one: queueIndex 0 shows "1".
        QueueLabel.text = (queueIndex + 1).ToString();
    }

    /// <summary>
    /// Overrides the base click so the owner's delegate, if set, receives this slot.
    /// </summary>
    public override void OnClick()
    {
        if (m_OnClickedDelegate != null)
        {
            m_OnClickedDelegate(this);
        }
    }
}
