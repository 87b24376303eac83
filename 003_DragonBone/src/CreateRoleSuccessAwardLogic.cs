/*
 * Shows the reward popup after role creation. Start wires the confirm button, attaches a success
 * effect, sets the button text and schedules createAni 0.1 seconds later. createAni finds the
 * default hero through the settings and hero shop tables, builds its level-1 role data at the
 * configured star level, and spawns its model under this panel. Confirm tells LoginMG the first
 * level is finished and then destroys the popup.
 */
using UnityEngine;

public class CreateRoleSuccessAwardLogic : MonoBehaviour {

    public UILabel Namelaber;
    public UILabel laber;
    public UILabel buttonLabel;
    public GameObject ConfirmBtn;

    private iCombatInstance CombatInstance;

	// Use this for initialization
	void Start () {

        UIEventListener.Get(ConfirmBtn).onClick = OnCloseBtnClicked;
	
        GameObject go = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_zhaomuchenggong");
        NGUITools.AddChild(this.gameObject, go);
        // Invoke finds the method by its name string, so renaming createAni would stop this call
        // without any compile error.
        Invoke("createAni", 0.1f);
        setPanelLabel();
	}
    private void setPanelLabel()
    {
        buttonLabel.text = Localization.instance.Get("prefabs_58_01");
    }
	void createAni () 
    {
        // A model left from an earlier call is destroyed first, so calling createAni again does
        // not stack two models.
        if (CombatInstance != null)
            Object.DestroyObject(CombatInstance.transform.gameObject);

        string s = Localization.instance.Get("Guild_GetZhanshi");
        laber.text = s;
        int defultHeroID = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DefaultHero").Value;
        var shopHeroData = Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfigByKey(defultHeroID);

        RoleData roleData = RoleDataMG.GetRoleDataForPlayer(shopHeroData.ActorHeroID,1);
        Namelaber.text = roleData._Name;
        roleData.SetEvoloveStar(shopHeroData.AdvancedLevel);
        CombatInstance = new UIPlayerCreator().CreateIns(roleData, transform);

        CombatInstance.transform.localPosition = new Vector3(0, -55, -5);
        CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    private void OnCloseBtnClicked(GameObject obj)
    {
        LoginMG.FirstLevelFinished(null);
        GameObject.Destroy(transform.gameObject);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
