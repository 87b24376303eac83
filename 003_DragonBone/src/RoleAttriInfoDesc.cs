using UnityEngine;
/// <summary>
/// 角色属性详细信息
/// </summary>
public class RoleAttriInfoDesc : MonoBehaviour {

	public GameObject	m_goCloseBtn;
	
	public UILabel	m_lblTitleLabel;
	
	public GameObject	m_goAttributeRoot;
	
	public UILabel 		m_lblDesc;

	/// <summary>
	/// Holds the "key" label of children item1 to item11 under m_goAttributeRoot; only the first
	/// nine ever get text.
	/// </summary>
	private UILabel[] keyLaber = new UILabel[11];

	// Use this for initialization
	void Start () {
	
		// add event handler
		UIEventListener.Get(m_goCloseBtn).onClick = OnBackBtnClick;
		m_lblTitleLabel.text = Localization.Localize("prefabs_90_01");
		// The labels must be found before InitAttributeItem writes to them.
		this.findAttributeItem();

		// 初始化描述
		this.InitAttributeItem(RolePanelScript.GetselectHeroId());

	}

	private void findAttributeItem()
	{
		GameObject Item = m_goAttributeRoot;
        
        for(int i = 0; i < 11; i++)
        {
            string  name = "item" + (i+1).ToString();
			
            // Each itemN must exist and have a child named key with a UILabel, or this lookup
            // throws.
            keyLaber[i] =  Item.transform.FindChild(name).FindChild("key").GetComponent<UILabel>();
         }
		
		// The last two rows are hidden because UpdateView fills only indices 0 to 8.
		keyLaber[9].gameObject.SetActive(false);
		keyLaber[10].gameObject.SetActive(false);
		
	}
	
	private void UpdateView(int heroId)
	{
		// The values shown come from the OperationType_Limit slot of the hero's attribute data.
		AttributeData AttributeFact = DataCenter.Ins.m_PlayerData.m_RoleDatas[heroId].m_AttributeDatas[(int)PropertyOperationType.OperationType_Limit];

		// Each row reads "name: value"; [2edb00] is an NGUI color tag placed before the value, and
		// [-] restores the previous color.
		keyLaber[0].text 	= Localization.instance.Get("shuxing_shengmingzhi") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_HpMax] +"[-]";
		keyLaber[1].text 	= Localization.instance.Get("shuxing_gongjili") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_ATK] +"[-]";
		keyLaber[2].text 	= Localization.instance.Get("shuxing_fangyuli") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_DEF] +"[-]";
		keyLaber[3].text 	= Localization.instance.Get("shuxing_mingzhong") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Hit] +"[-]";
		keyLaber[4].text 	= Localization.instance.Get("shuxing_shanbi") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Dodge] +"[-]";
		keyLaber[5].text 	= Localization.instance.Get("shuxing_baoji") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_Crit] +"[-]";
		keyLaber[6].text 	= Localization.instance.Get("shuxing_gongjisudu") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_AtkSpeed] +"[-]";
		keyLaber[7].text 	= Localization.instance.Get("shuxing_yidongsudu") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_RunSpeed] +"[-]";
		keyLaber[8].text 	= Localization.instance.Get("shuxing_huixuesudu") + ": [2edb00]" + AttributeFact._PropertiesChangeByValue[(int)_ActorCombatAttri.CombatAttri_HpRegain] +"[-]";
		
		int abc = DataCenter.Ins.m_PlayerData.m_RoleDatas[heroId]._ConfigId;
	}

	// 初始化属性
	private void InitAttributeItem(int heroId){

		// The config's Describe field is a localization key, not display text.
		string desc	= ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(DataCenter.Ins.m_PlayerData.m_RoleDatas[heroId]._ConfigId).Describe;
		m_lblDesc.text	= Localization.instance.Get(desc);

		this.UpdateView(heroId);
	}

	// 关闭按钮事件
	private void OnBackBtnClick(GameObject obj)
	{
		// Destroys the whole panel object, not just this component.
		GameObject.Destroy(this.gameObject);
	}
}
