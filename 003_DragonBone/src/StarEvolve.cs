/*
 * Shows a hero's life, offense and defence before and after a star evolution. The caller passes
 * the hero data and the old values to setStarEvolvePanel. The new values and the star count are
 * read from the hero currently selected in RolePanelScript. Start wires the close button and the
 * localized row labels, and closing destroys the whole panel.
 */
using UnityEngine;

public class StarEvolve : MonoBehaviour {

	public GameObject heroAvatarBefore;
	public GameObject heroAvatarAfter;
	
	public GameObject lifeSlot;
	public GameObject closeBtn;
	public GameObject offenseSlot;
	public GameObject defendSlot;
	
	ShopHeroData m_heroData;

    public UILabel lifeLabel;
    public UILabel offenseLabel;
    public UILabel deffendLabel;

    ActorAdvancedConfig advancedConfig;

    int m_beforeHP;
    int m_beforeATK;
    int m_beforeDEF;
	
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(closeBtn).onClick = OnBackBtnClick;
        setPanelLabel();
	}
	
	/// <summary>
	/// The old values are stored before setAvatar and setAttribute run, since both read them.
	/// </summary>
	public void setStarEvolvePanel(ShopHeroData data, int beforeHP, int beforeATK, int beforeDEF)
	{
		m_heroData = data;
        m_beforeATK = beforeATK;
        m_beforeHP = beforeHP;
        m_beforeDEF = beforeDEF;

		setAvatar();
		setAttribute();
	}

    void setPanelLabel()
    {
        lifeLabel.text = Localization.instance.Get("prefabs_95_01");
        offenseLabel.text = Localization.instance.Get("prefabs_95_02");
        deffendLabel.text = Localization.instance.Get("prefabs_95_03");
    }
	
	void setAvatar()
	{
        // The before avatar shows one star fewer than the hero has now: at 3 stars it shows 2, and
        // at 0 stars setStars is not called.
        int starIndex = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].GetEvoloveStar();
		heroAvatarBefore.GetComponent<HeroAvatarSlot>().SetHeroItemData(m_heroData, false, false, false, false);
		if(starIndex > 0)
		{
			heroAvatarBefore.GetComponent<HeroAvatarSlot>().setStars(starIndex - 1);
		}
		// Colliders are turned off so the two avatars don't react to clicks.
		heroAvatarBefore.collider.enabled = false;
		
		heroAvatarAfter.GetComponent<HeroAvatarSlot>().SetHeroItemData(m_heroData, false, false, false, false);
		heroAvatarAfter.collider.enabled = false;

        // setAttribute therefore runs twice when called through setStarEvolvePanel, with the same
        // result each time.
        setAttribute();
	}
	
	void setAttribute()
	{
        // The new values come from attribute set 8 of the selected hero; entries 5, 3 and 4 fill
        // the life, offense and defend rows. Each slot needs numBefore and numAfter children.
        AttributeData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()].m_AttributeDatas[8];
        lifeSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeHP.ToString();
        lifeSlot.transform.Find("numAfter").GetComponent<UILabel>().text = data._PropertiesChangeByValue[5].ToString();

        offenseSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeATK.ToString();
        offenseSlot.transform.Find("numAfter").GetComponent<UILabel>().text = data._PropertiesChangeByValue[3].ToString();

        defendSlot.transform.Find("numBefore").GetComponent<UILabel>().text = m_beforeDEF.ToString();
        defendSlot.transform.Find("numAfter").GetComponent<UILabel>().text = data._PropertiesChangeByValue[4].ToString();
	}
	
	void closePanel()
	{
		if (gameObject != null)
		{
			Destroy(gameObject);
		}	
	}
	
	void OnBackBtnClick(GameObject obj)
	{
		Destroy(gameObject);
	}
}
