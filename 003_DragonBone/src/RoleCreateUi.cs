/*
 * Runs the role-naming screen: it fills the name label with a random name from the login control,
 * lets the user reroll it, validates it and passes a valid name to LogicRoleNameSend. At the same
 * time, Update starts a coroutine that finds the default hero's avatar in the config tables and
 * preloads its skeleton and atlas. The m_bPreLoadFirstHero flag guards that preload.
 */
using UnityEngine;
using System.Collections;

public class RoleCreateUi : MonoBehaviour {

    public UILabel roleName;   //用来显示文字的Label
    public GameObject confirm;
    public GameObject RandomNameBtn;
    //确认按钮标签
    public UILabel ConfirmBtnLabel;

    /// <summary>
    /// This field is public, so a value of true set before the first Update skips the preload
    /// entirely.
    /// </summary>
    public bool m_bPreLoadFirstHero;

	// Use this for initialization
	void Start ()
    {
        LabelTextInit();
        UIEventListener.Get(confirm).onClick = OnConfirmBtnClicked;
        UIEventListener.Get(RandomNameBtn).onClick = OnRandomNameBtnClicked;
       
        roleName.text = Singleton<GlobalMG>.Ins.m_LoginControl.OnRandomName();
    }

    void LabelTextInit()
    {
         ConfirmBtnLabel.text = Localization.instance.Get("prefabs_61_01");
    }

    // Update is called once per frame
    void Update () 
    {
        if (!m_bPreLoadFirstHero)
        {
            // StartCoroutine runs the body up to its first yield straight away, so the flag
            // becomes true in this same frame and the preload starts once. If a table lookup
            // throws, the flag stays false and the next frame tries again.
            StartCoroutine("PreLoadFirstHero");
        }
	}

    void OnDestroy()
    {
        m_bPreLoadFirstHero = false;
    }

    IEnumerator PreLoadFirstHero()
    {
        // The lookup is a chain: the DefaultHeroID setting gives the hero id, that hero's
        // DefaultAvatarID picks the avatar row, and that row's animation and atlas names go to
        // preloadSkeletonAndAtlas.
        int _FirstID = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DefaultHeroID").Value;
        int _iAvatarID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_FirstID).DefaultAvatarID;
        string _AnimationName = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_iAvatarID).AnimationName;
        string _AtlasName = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_iAvatarID).ResAtalasName;
        
        DBAnimationMG.Instance.preloadSkeletonAndAtlas(_AtlasName, _AnimationName);

        m_bPreLoadFirstHero = true;

        yield return null;
    }

    void OnConfirmBtnClicked(GameObject obj)
    {
        // The empty name is checked first. For a name that is neither TextError nor TextKeyWord,
        // hasCrossScriptRisk is evaluated twice, once per branch.
        if (roleName.text == string.Empty)
        {
         BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.roleNameInvalid));
        }
        else if (LoginMG.hasCrossScriptRisk(roleName.text) == CreateNameResult.TextError)
        {

    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)InformationEvent.keyWords));
            return;
        }
        else if (LoginMG.hasCrossScriptRisk(roleName.text) == CreateNameResult.TextKeyWord)
        {

                    // A key-word result uses the none proviso type and no message alert type,
                    // unlike the two other alerts.
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((int)InformationEvent.uncivilized));
            return;
        }
        else
        {
            Singleton<GlobalMG>.Ins.m_LoginControl.LogicRoleNameSend(roleName.text);
        }

    }

    void OnRandomNameBtnClicked(GameObject obj)
    {
        // Each press replaces the current label text with a new name from the login control.
        roleName.text = Singleton<GlobalMG>.Ins.m_LoginControl.OnRandomName();
    }
    

}
