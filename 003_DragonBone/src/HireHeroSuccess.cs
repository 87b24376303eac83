/*
 * Runs the hire-success pop-up. CreateActorAni takes a reward config, shows the hero's name
 * coloured by AdvancedNewID and lays out star icons for AdvancedLevel. After short delays it adds
 * a success effect and a hero model. Enabling and disabling the object post matching UI enable and
 * disable events for PanelType.HireSuccess. setHeroLaber switches the pop-up to show an item
 * string, and the two buttons either close it or open the hero backpack and close the hero shop
 * panel too.
 */
using UnityEngine;
using System.Collections.Generic;

public class HireHeroSuccess : MonoBehaviour
{



    public GameObject goToQueueBtn;
    public UILabel laber;
    public UILabel tipsLabel;
    public UILabel itemLabel;
    public UILabel changeLabel;
    public UILabel NoticeLabel;
    public GameObject closeBtn;
    public UILabel GoToQueueBtnLabel;
    public UILabel ConfirmBtnLabel;

    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;//间距

    private iCombatInstance CombatInstance;
    private HeroRewordConfig m_heroRewordConfig;


    // Use this for initialization
    void Start()
    {
        LabelTextInit();
        UIEventListener.Get(goToQueueBtn).onClick = OnGotoQueueBtnClicked;
        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClicked;
    }

    void OnEnable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.HireSuccess, EventHandleType.Immediately, EventHandleType.InUpdate);
    }
    void OnDisable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.HireSuccess, null, EventHandleType.InUpdate);
    }
    private void LabelTextInit()
    {
        GoToQueueBtnLabel.text = Localization.instance.Get("prefabs_48_01");
        ConfirmBtnLabel.text = Localization.instance.Get("prefabs_48_02");
        NoticeLabel.text = Localization.instance.Get("prefabs_48_03");
        tipsLabel.text = Localization.instance.Get("prefabs_48_04");
        changeLabel.text = Localization.instance.Get("prefabs_48_05");


    }
    public void CreateActorAni(HeroRewordConfig heroRewordConfig)
    {
        // Stored first because createPlayer reads it 0.2 s later; the strings "createAni" and
        // "createPlayer" must match the method names for Invoke.
        m_heroRewordConfig = heroRewordConfig;
       
        laber.text = UnityUtility.GetColourStringByQuality(Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_heroRewordConfig.ActorHeroID).Name), heroRewordConfig.AdvancedNewID);
        SetHeroStart(heroRewordConfig.AdvancedLevel);
        Invoke("createAni", 0.1f);
        Invoke("createPlayer",0.2f);


    }
    private void SetHeroStart(int iStarLevel)
    {
        // Levels above the maximum are clamped; with a level of 3, slots 0–2 get the star texture
        // and the remaining slots up to the maximum are hidden, so m_goStarList needs at least
        // ms_iHeroStarMaxNum entries.
        if (iStarLevel > UIGlobalData.ms_iHeroStarMaxNum)
        {
            iStarLevel = UIGlobalData.ms_iHeroStarMaxNum;
        }
        TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas");
        // If the star texture is not found, the slots keep their earlier visibility, but the
        // layout below still runs.
        if (texTexture != null)
        {
            for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
            {
                if (i < iStarLevel)
                {
                    UITexture texture = m_goStarList[i].GetComponent<UITexture>();
                    texTexture.setUITexture(texture);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }
        // Only z is overwritten, forcing the stars to depth -6; the centring then spaces
        // iStarLevel stars by m_fStarInterval.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y,-6);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, iStarLevel);
    }

    public void setHeroLaber(string itemStr)
    {
        changeLabel.gameObject.SetActive(true);
        itemLabel.gameObject.SetActive(true);
        NoticeLabel.gameObject.SetActive(false);
        tipsLabel.text = Localization.instance.Get("Qidao_desc_1012");
        itemLabel.text = itemStr;


    }

	void createAni()
	{
		GameObject successEffectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_zhaomuchenggong");
        
		NGUITools.AddChild(gameObject, successEffectPrefab); 
	}


    void createPlayer() {
        // Removes the model from an earlier call so that models do not stack.
        if (CombatInstance != null)
        {
            DestroyObject(CombatInstance.transform.gameObject);
        }

        RoleData roleData;
           


        // The model is built from a level-1 role for the hero and given the reward's star level.
        roleData = RoleDataMG.GetRoleDataForPlayer(m_heroRewordConfig.ActorHeroID, 1);
        roleData.SetEvoloveStar(m_heroRewordConfig.AdvancedLevel);
            CombatInstance = new UIPlayerCreator().CreateIns(roleData, transform);
            CombatInstance.transform.localPosition = new UnityEngine.Vector3(0, -55, -5);
		CombatInstance.transform.FindChild ("Animator").localScale = new Vector3(1f, 1f, 1f);

    }

    void OnGotoQueueBtnClicked(GameObject obj)
    {
        Destroy(gameObject);
        
        UiFactory.Ins.ShowUI(UiPrefabName.HeroBackPack, false, true, UIEffectType.SwitchIn);

        // The shop panel is found by its instantiated clone name, so this lookup depends on that
        // prefab's name; a null result skips the destroy.
        GameObject tempObj = GameObject.Find("HeroShopPanel(Clone)");

        if (tempObj != null)
        {
            Destroy(tempObj);
        }

    }

    void OnCloseBtnClicked(GameObject obj)
    {
        Destroy(transform.gameObject);
    }
}
