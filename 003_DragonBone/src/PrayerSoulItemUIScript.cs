/*
 * A selectable sub-option item. SetHeroID hides the object for ID 0. Otherwise it looks up the
 * QidaoAllConfig, then the ItemConfig named by its IconItem, and shows that item's localized name
 * and icon. It keeps the ID and the picker so that a click can report back through
 * setSleletePrayerID.
 */
using UnityEngine;

public class PrayerSoulItemUIScript : MonoBehaviour
{
    public UITexture IconTexture;               // 标签
    public UILabel NameLabel;                   // 名字
    public GameObject SoulBtn;                  // 按钮
	private int m_QidaoSubID;

    [HideInInspector]
    private PrayerHeroSoulUIScript m_PrayerHeroSoulDelegate = null;


    // Use this for initialization
    void Start () {
        UIEventListener.Get(SoulBtn).onClick = OnSoulBtnClicked;
    }

    public void SetHeroID(int aQidaoSubID, PrayerHeroSoulUIScript aDelegate)
    {
        if (aQidaoSubID == 0) {
            gameObject.SetActive(false);
            return;
        }else {
            gameObject.SetActive(true);
        }

        QidaoAllConfig config = Singleton<ConfigMG>.Ins.m_QidaoAllTable.GetConfigByKey(aQidaoSubID);
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.IconItem);

        NameLabel.text = Localization.instance.Get(itemConfig.NameKey);
        m_QidaoSubID = aQidaoSubID;

		// 图片
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemConfig.IconName,itemConfig.IconAtlas, null);
		if (texture != null)
		{
			texture.setUITexture(IconTexture);
		}


        m_PrayerHeroSoulDelegate = aDelegate;
    }

    // 按钮点击事件
    void OnSoulBtnClicked(GameObject go)
    {
        // Unity's object test skips the call when no picker was set or the picker was destroyed.
        if(m_PrayerHeroSoulDelegate){
            m_PrayerHeroSoulDelegate.setSleletePrayerID(m_QidaoSubID,gameObject);
        }
    }
}
