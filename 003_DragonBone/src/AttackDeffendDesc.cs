/*
 * Fills a popup that explains attack and armor types. The popup shows localized titles, the
 * current hero's attack and defense type, and, for each of three attack kinds, the damage
 * percentage against heavy, leather and cloth armor read from the GongFang config table. Start
 * runs in a fixed order: static titles first, then the close button hookup, then the hero and
 * table data. RoleEquipmentUiScript.currentHero must already be set when the popup starts. Closing
 * destroys the popup's GameObject, so it has to be instantiated again to be shown.
 */
using UnityEngine;

public class AttackDeffendDesc : MonoBehaviour {

	public GameObject NormalDesc;
	public GameObject PunctureDesc;
	public GameObject ManaDesc;
	public UILabel AttackTypeLabel;
	public UILabel DeffendTypeLabel;
	public GameObject closeBtn;

	public UILabel TitleLabel;
	public UILabel AttackTypeTitleLabel;
	public UILabel DeffendTypeTitleLabel;
	public UILabel NormalDescTitleLabel;
	public UILabel NormalToHeavyArmorTileLabel;
	public UILabel NormalToLeatherArmorTitleLabel;
	public UILabel NormalToClothArmorTitleLabel;
	public UILabel PunctureDescTitleLabel;
	public UILabel PunctureToHeavyArmorTitleLabel;
	public UILabel PunctureToLeatherArmorTitleLabel;
	public UILabel PunctureToClothArmorTitleLabel;
	public UILabel ManaDescTitleLabel;
	public UILabel ManaToHeavyArmorTitleLabel;
	public UILabel ManaToLeatherArmorTitleLabel;
	public UILabel ManaToClothArmorTitleLabel;
	// Use this for initialization
	void Start () {
		SetLabelContent ();
        // The close button destroys the whole popup object instead of hiding it.
        UIEventListener.Get(closeBtn).onClick = OnBackBtnClick;
		setData ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SetLabelContent()
	{
		TitleLabel.text = Localization.Localize ("prefabs_87_01");
		AttackTypeTitleLabel.text = Localization.Localize ("prefabs_87_02");
		DeffendTypeTitleLabel.text = Localization.Localize ("prefabs_87_03");
		NormalDescTitleLabel.text = Localization.Localize ("prefabs_87_04");
		NormalToHeavyArmorTileLabel.text = Localization.Localize ("prefabs_87_05");
		NormalToLeatherArmorTitleLabel.text = Localization.Localize ("prefabs_87_06");
		NormalToClothArmorTitleLabel.text = Localization.Localize ("prefabs_87_07");
		PunctureDescTitleLabel.text = Localization.Localize ("prefabs_87_08");
		PunctureToHeavyArmorTitleLabel.text = Localization.Localize ("prefabs_87_09");
		PunctureToLeatherArmorTitleLabel.text = Localization.Localize ("prefabs_87_10");
		PunctureToClothArmorTitleLabel.text = Localization.Localize ("prefabs_87_11");
		ManaDescTitleLabel.text = Localization.Localize ("prefabs_87_12");
		ManaToHeavyArmorTitleLabel.text = Localization.Localize ("prefabs_87_13");
		ManaToLeatherArmorTitleLabel.text = Localization.Localize ("prefabs_87_14");
		ManaToClothArmorTitleLabel.text = Localization.Localize ("prefabs_87_15");
	}

    void OnBackBtnClick(GameObject obj)
    {
		Destroy (gameObject);
    }

	void setData()
	{
		// Reads the hero's types from the static RoleEquipmentUiScript.currentHero, so that hero
		// has to be chosen before this popup is created.
		setHeroADTypeData ();
		// Each id is a key in m_GongFangTable. Each row's three coefficients fill one section of
		// the popup: normal, puncture and mana in that order.
		setDescItem (NormalDesc, 600000001);
		setDescItem (PunctureDesc, 600000002);
		setDescItem (ManaDesc, 600000003);

	}

	void setHeroADTypeData()
	{
		// An attack or defense value that matches none of the cases leaves its label showing
		// whatever text the prefab holds.
		switch (RoleEquipmentUiScript.currentHero._AttackType) {
		case HeroAttackType.NormalAttack:
			AttackTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_001"));
			break;
		case HeroAttackType.PenetratingAttack:
			AttackTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_002"));
			break;
		case HeroAttackType.MagicAttack:
			AttackTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_003"));	
			break;
		}

		switch (RoleEquipmentUiScript.currentHero._DefenseType) {
		case HeroDefenseType.HeavyArmor:
			DeffendTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_004"));
			break;
		case HeroDefenseType.LeatherArmor:
			DeffendTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_005"));
			break;
		case HeroDefenseType.ClothArmor:
			DeffendTypeLabel.text = string.Format(Localization.instance.Get("GongFang_text_006"));
			break;
		}
	}

	void setDescItem(GameObject obj , int gongfangID)
	{
		// The child paths must match the prefab's hierarchy under each section. A coefficient of
		// 150, for example, shows as "150%" because the value is joined directly with the percent
		// sign.
		obj.transform.Find ("ToHeavyArmor/Label").GetComponent<UILabel>().text = Singleton<ConfigMG>.Ins.m_GongFangTable.GetConfigByKey (gongfangID).Coefficient1 + "%";
		obj.transform.Find ("ToLeatherArmor/Label").GetComponent<UILabel>().text = Singleton<ConfigMG>.Ins.m_GongFangTable.GetConfigByKey (gongfangID).Coefficient2 + "%";
		obj.transform.Find ("ToClothArmor/Label").GetComponent<UILabel>().text = Singleton<ConfigMG>.Ins.m_GongFangTable.GetConfigByKey (gongfangID).Coefficient3 + "%";
	}
}
