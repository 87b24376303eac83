/*
 * Builds, tints and resets a role head icon together with its row of star slots.
 * createItemAnimationGO replaces any earlier icon with a new one made from a config id. It
 * positions and scales the icon from setting-table values, moves the icon's whole hierarchy onto
 * the UI layer, tints the quality sprite and then calls setStars. setStars shows a clamped number
 * of star slots, textures them and centres them. ResetItemAnimationData destroys the icon, sets
 * the quality back to evolve star 1 and hides the star parent. Start looks up an optional
 * highlight child, and OnPress shows it only while the item is held down.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动态加载后，挂载在内部相同脚本
/// </summary>
public class RoleHeadIamgeAnimation : MonoBehaviour
{

    public int TypeGear;

    //Role主界面和HeroStorage界面Role进化头像过度
    public GameObject iconGo;

    // 星星
    public GameObject stars;
    //动态生成星
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;

    //高亮的背影
    private GameObject HighLight;
    //角色品质底色
    public UISprite HeroQualitySprite;
    void Start()
    {
        // HighLight is found only when a FrontGroundPanel child exists; otherwise it stays null
        // and OnPress returns at once.
        if (transform.FindChild("FrontGroundPanel") != null)
        {
            HighLight = transform.FindChild("FrontGroundPanel").FindChild("HighLight").gameObject;
            HighLight.SetActive(false);
        }
    }

    //设置物体层级
    public static void SetLayer(GameObject parent)
    {
        // The method recurses depth-first, so every descendant ends on UILayer and not just the
        // direct children.
        int childcount = parent.transform.childCount;
        parent.layer = LayerMask.NameToLayer("UILayer");
        for (int i = 0; i < childcount; i++)
        {
            parent.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("UILayer");
            SetLayer(parent.transform.GetChild(i).gameObject);
        }
    }

    private void OnPress(bool pressed)
    {
        if (HighLight == null)
        {
            return;
        }
        if (pressed)
        {
            HighLight.SetActive(true);
        }
        else
        {
            HighLight.SetActive(false);
        }
    }

    private void OnClick()
    {
        
    }

    //create rolehead face
    public void createItemAnimationGO(int configID, int quailty, int star)
    {
        if (iconGo != null)
        {
            // Any previous icon is destroyed first, so repeated calls leave one icon under this
            // item.
            GameObject.Destroy(iconGo);
            iconGo = null;
        }

        iconGo = HeadIcon.CreateIcon(configID);
        iconGo.transform.parent = transform;
        // int.Parse throws a FormatException if the setting value is not a whole number.
        int posY = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadPosY").Value);
        float iconSize = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadIcon").Value);
        iconGo.transform.localPosition = new Vector3(5, posY, -8);
        iconGo.transform.localScale = new Vector3(1 * iconSize, 1 * iconSize, 1);
        SetLayer(iconGo);
        //设置角色品质
        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, quailty);
        }
        setStars(star);
    }

    public void setStars(int starNum)
    {
        // With no star slots the method returns before the star parent is touched, so a caller
        // still gets the quality colour but no star change.
        if (m_goStarList == null || m_goStarList.Count <= 0)
        {
            DebugEx.Warn("m_goStarList == null || m_goStarList.Count <= 0");
            return;
        }
        // The star parent is only switched on here; a count of zero leaves it in whatever state it
        // already had.
        if (starNum > 0)
        {
            stars.SetActive(true);
        }
        // If the maximum is 5 and starNum is 7, only slots 0 to 4 are shown and centred.
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum)
        {
            starNum = UIGlobalData.ms_iHeroStarMaxNum;
        }
        TexTexture starText = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas");
        // If the texture is not found, the loop is skipped and the slots keep their earlier
        // visibility, but centring below still runs.
        if (starText != null)
        {
            for (int i = 0; i < m_goStarList.Count; i++)
            {
                if (i < starNum)
                {
                    UITexture temptext = m_goStarList[i].GetComponent<UITexture>();
                    starText.setUITexture(temptext);
                    temptext.transform.localScale = new Vector3(UIGlobalData.ms_fHeroPanelIconStarSize, UIGlobalData.ms_fHeroPanelIconStarSize, 1);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }

        // Only z is overwritten, to -6; the configured x and y are kept.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }

    public void ResetItemAnimationData()
    {
        if (iconGo != null)
        {
            GameObject.Destroy(iconGo);
        }

        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
        }
        if (stars == null)
        {
            return;
        }
        stars.SetActive(false);
    }
}
