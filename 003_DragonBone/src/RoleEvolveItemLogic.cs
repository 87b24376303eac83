/*
 * Shows a hero's name, its star within the current tier, ten attribute rows and a live model.
 * Awake caches the row components item1 to item10 under AttributeLayer/Attribute, so it must have
 * run before SetAttributeData fills them. SetAttributeData stores the role, and OnEnable uses that
 * stored role to rebuild the model whenever the object is enabled again. Passing a second role
 * lets each row mark a stat that rose compared with it.
 */
using System;
using UnityEngine;

public class RoleEvolveItemLogic : MonoBehaviour 
{
	public UILabel heroName;
	public UILabel star;
	public GameObject AnimationLayer;
	iCombatInstance CombatInstance;
	RoleData currentRole;
	/// <summary>
	/// Sized to the ten rows that Awake looks up and that SetAttributeData fills by index 0 to 9.
	/// </summary>
	AttributeItemSlot[] mAttributeItemLogics = new AttributeItemSlot[10];

	void Awake()
	{
		GameObject AttributeLayer = this.transform.FindChild ("AttributeLayer").FindChild("Attribute").gameObject;
		for(int i = 0; i < mAttributeItemLogics.Length; i++)
		{
			string itemName = "item" + (i+1).ToString();
			mAttributeItemLogics[i] = AttributeLayer.transform.FindChild(itemName).GetComponent<AttributeItemSlot>();
		}
	}

	void Start () {}

	public void SetAttributeData(RoleData role, bool attributeValueAdd = false, RoleData lastStarRole = null)
	{
		currentRole = role;
		// Every row reads the attribute entry at index 8, and the comparison role is read at the
		// same index.
		AttributeData curStarData = role.m_AttributeDatas [8];
		AttributeData lastStarData = null;
		if(lastStarRole != null)
			lastStarData = lastStarRole.m_AttributeDatas[8];
		// The quality tier comes from the star: stars 1 to 10 give tier 1, 11 to 20 tier 2 and 21
		// to 30 tier 3, e.g. star 14 gives 13/10 + 1 = 2.
		heroName.text = UnityUtility.GetColourStringByQuality (role._Name, (role.GetEvoloveStar() - 1) / 10 + 1);
		// The shown star counts within the tier and shows 10 instead of 0: star 14 shows 4, star
		// 20 shows 10.
		int currentStarLevel = 10;
		if (role.GetEvoloveStar () % 10 != 0)
		{
			currentStarLevel = role.GetEvoloveStar () % 10;
		}
		// After the star text, each row gets a localized name and the current value; its marker
		// shows only when attributeValueAdd is true, a comparison role was passed and the
		// comparison value is strictly lower, e.g. 120 before and 135 now shows it, while equal
		// values do not.
		star.text = currentStarLevel.ToString();
		//攻击力
		mAttributeItemLogics [0].SetAttributeData (Localization.instance.Get ("shuxing_yuliu2"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_AttackAdd], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_AttackAdd] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_AttackAdd]);
		//爆击力
		mAttributeItemLogics [1].SetAttributeData (Localization.instance.Get ("shuxing_yuliu4"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_CritAdd], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_CritAdd] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_CritAdd]);
		//物防
		mAttributeItemLogics [2].SetAttributeData (Localization.instance.Get ("shuxing_yuliu3"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_DefenceAdd], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_DefenceAdd] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_DefenceAdd]);
		//坚固
		mAttributeItemLogics [3].SetAttributeData (Localization.instance.Get ("shuxing_yuliu5"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_SolidityAdd], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_SolidityAdd] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_SolidityAdd]);
		//生命值
		mAttributeItemLogics [4].SetAttributeData (Localization.instance.Get ("shuxing_shengmingzhi"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_HpAdd], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_HpAdd] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_HpAdd]);
		//攻击力
		mAttributeItemLogics [5].SetAttributeData (Localization.instance.Get ("shuxing_gongjili"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Attack], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Attack] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Attack]);
		//防御力
		mAttributeItemLogics [6].SetAttributeData (Localization.instance.Get ("shuxing_fangyuli"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Defence], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Defence] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Defence]);
		//命中
		mAttributeItemLogics [7].SetAttributeData (Localization.instance.Get ("shuxing_mingzhong"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Hitrate], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Hitrate] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Hitrate]);
		//闪避
		mAttributeItemLogics [8].SetAttributeData (Localization.instance.Get ("shuxing_shanbi"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Miss], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Miss] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Miss]);
		//暴击
		mAttributeItemLogics [9].SetAttributeData (Localization.instance.Get ("shuxing_baoji"), curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Crit], attributeValueAdd && lastStarData != null && lastStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Crit] < curStarData._PropertiesChangeByValue [(int)AttributesKey.SchemeKey_Crit]);

		// The previous model is destroyed before spawning so it does not remain beside the new
		// one; the Animator child is reset to unit scale.
		if(CombatInstance != null)
			GameObject.DestroyObject(CombatInstance.transform.gameObject);
		CombatInstance = new UIPlayerCreator().CreateIns (role, AnimationLayer.transform);
		CombatInstance.transform.localPosition = new Vector3 (0, 0, -5);
		CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1, 1, 1);
	}
	public void AddEvolveLvUpEffect()
	{
		// Plays the star-up effect on the QualityLayer child.
		GameObject go = this.transform.FindChild ("QualityLayer").gameObject;
		if(null != go)
		{
			UnityUtility.AddUiEffect("EffectActorStarUp", go);
		}
	}
	void OnEnable()
	{
		PalyIdle ();//播放待机
	}
	/// <summary>
	/// Rebuilds the model from the stored role; before SetAttributeData has run there is no role,
	/// so it only clears an old model.
	/// </summary>
	void PalyIdle()
	{
		if(CombatInstance != null)
			GameObject.DestroyObject(CombatInstance.transform.gameObject);
		if(currentRole == null)
			return;
		CombatInstance = new UIPlayerCreator().CreateIns (currentRole, AnimationLayer.transform);
		CombatInstance.transform.localPosition = new Vector3 (0, 0, -5);
		CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1, 1, 1);
	}
	void Update () {}
}
