/*
 * Fills a hero attribute panel with the hero's name, portrait, description, experience and ten
 * stat rows. The hero is the one selected in DataCenter. Labels are found by name, and then
 * InitAttributeItem writes values from the hero's OperationType_Limit attribute data and
 * ActorCommonConfig. The panel refreshes on Start, on every OnEnable, and on each Select_Hero
 * notification. The listener added in Awake is removed in OnDestroy. On first activation OnEnable
 * runs before Start, so the lookup and the fill each happen twice.
 */
using UnityEngine;
public class RoleAttributeScript : MonoBehaviour {
	public GameObject DecTextList;
	public UITexture currentHeroImage;
	public UILabel Name;
	public UILabel Laber;
	/// <summary>
	/// Parallel arrays: keyLaber[i] and valueLaber[i] are the key and value labels of child
	/// item(i+1).
	/// </summary>
	private UILabel[] keyLaber = new UILabel[11];
	private UILabel[] valueLaber = new UILabel[11];
	void Awake()
    {
		// The listener stays registered until OnDestroy, including while the object is disabled.
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero,InitAttributeItem);
	}
	void Start () {
		findAttributeItem();
		InitAttributeItem(DataCenter.Ins.mGameRoleSystemUiData.CurrentSelectHero);
	}
	
    void findAttributeItem()
    {
        string gameObjectName = "Attribute";

        // GameObject.Find searches the scene by name and returns only active objects, so an active
        // object named Attribute must exist when this runs.
        GameObject Item = GameObject.Find(gameObjectName);
        for (int i = 0; i < 11; i++)
        {
            string name = "item" + (i + 1).ToString();

            keyLaber[i] = Item.transform.FindChild(name).FindChild("key").GetComponent<UILabel>();
            valueLaber[i] = Item.transform.FindChild(name).FindChild("value").GetComponent<UILabel>();
         }

        keyLaber[0].text = Localization.instance.Get("UI_Exp");
        // The key order here must match the value order in InitAttributeItem: row 1 is reserve 2,
        // row 2 is reserve 4 and row 3 is reserve 3.
        keyLaber[1].text = Localization.instance.Get("shuxing_yuliu2");//预留2
        keyLaber[2].text = Localization.instance.Get("shuxing_yuliu4");//预留4
        keyLaber[3].text = Localization.instance.Get("shuxing_yuliu3");//预留3
        keyLaber[4].text = Localization.instance.Get("shuxing_yuliu5");//预留5
        keyLaber[5].text = Localization.instance.Get("shuxing_shengmingzhi");
        keyLaber[6].text = Localization.instance.Get("shuxing_gongjili");
        keyLaber[7].text = Localization.instance.Get("shuxing_fangyuli");
        keyLaber[8].text = Localization.instance.Get("shuxing_mingzhong");
        keyLaber[9].text = Localization.instance.Get("shuxing_shanbi");
        keyLaber[10].text = Localization.instance.Get("shuxing_baoji");

    }
    /// <summary>
    /// Heroindex indexes choosedRole; it is the same value that CurrentSelectHero and the
    /// Select_Hero event supply.
    /// </summary>
    void InitAttributeItem(int Heroindex){

		// 初始化经验
		int level = DataCenter.Ins.m_PlayerData.choosedRole[Heroindex]._Level;
		// Experience config keys are 110000000 plus the level; for example, level 12 looks up
		// 110000012.
		int id = 110000000+level;

		ActorExpConfig config = (ActorExpConfig)ConfigMG.Ins.m_ActorExpTable.GetConfigByKey (id);
		int exp = 0;
		// A missing config leaves the cap at 0, so the row shows something like "350/0".
		if(config != null){
			exp = config.LevelExp;
		}

        AttributeData AttributeFact = DataCenter.Ins.m_PlayerData.choosedRole[Heroindex].m_AttributeDatas[(int)PropertyOperationType.OperationType_Limit];
				
		// Shows the current experience over the level's LevelExp.
		valueLaber[0].text= DataCenter.Ins.m_PlayerData.choosedRole[Heroindex].exptub.ToString() + "/" + exp.ToString();//经验
	    valueLaber[1].text = AttributeFact._PropertiesChangeByValue[(int)_LevelAttri.LevelAttri_Resever2].ToString();
	    valueLaber[2].text = AttributeFact._PropertiesChangeByValue[(int)_LevelAttri.LevelAttri_Resever4].ToString();
        valueLaber[3].text = AttributeFact._PropertiesChangeByValue[(int)_LevelAttri.LevelAttri_Resever3].ToString();
        valueLaber[4].text = AttributeFact._PropertiesChangeByValue[(int)_LevelAttri.LevelAttri_Resever5].ToString();
        valueLaber[5].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_HpMax].ToString();
		valueLaber[6].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_ATK].ToString();
		valueLaber[7].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_DEF].ToString();
		valueLaber[8].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Hit].ToString();
		valueLaber[9].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Dodge].ToString();
        valueLaber[10].text = AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Crit].ToString();

		ActorCommonConfig commonConfig = (ActorCommonConfig)ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(DataCenter.Ins.m_PlayerData.choosedRole[Heroindex]._ConfigId);
		// Both labels show the same localized name.
		Name.text = Localization.instance.Get(commonConfig.Name);//名称
		Laber.text = Localization.instance.Get(commonConfig.Name);
        // Loads commonConfig.Inset from the atlas named by InsetAtlas and applies it to the
        // portrait texture.
        Singleton<TextureAtlasMG>.Ins.getTextureByName(commonConfig.Inset,commonConfig.InsetAtlas).setUITexture(currentHeroImage);
        string decString = Localization.instance.Get(commonConfig.Describe);
		DecTextList.transform.FindChild("Label").GetComponent<UILabel>().text = decString;
		
    }
    void OnEnable()
    {
        // Looks up the labels again each time the panel is enabled, then refreshes it with the
        // currently selected hero.
        findAttributeItem();
        InitAttributeItem(DataCenter.Ins.mGameRoleSystemUiData.CurrentSelectHero);
    }
	// Update is called once per frame
	void Update () {

	}
	void OnDestroy(){
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero,InitAttributeItem);
	}
}
