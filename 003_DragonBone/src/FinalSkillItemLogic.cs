/*
 * Shows one final-skill entry in a selection list: its icon, its level out of the max level, a
 * used marker and a selection marker. SetItemData picks the bright or the dark icon from the corps
 * level and the levels of two unlock skills. A click passes the item to the owner's delegate.
 */
using UnityEngine;

public class FinalSkillItemLogic : MonoBehaviour {
	public UITexture SkillIcon;
	public UITexture HasUsed;
    public GameObject Selected;
    public UILabel LevelLaber;
    
	public delegate void SelectItem(FinalSkillItemLogic item);
	public SelectItem m_SelectItemDelegate = null;

	public int m_configId;
    public int m_FinalSkillLv;
    
	void Awake () {
		// The used marker gets a fixed icon once here; SetUsed only toggles whether it is visible.
		TexTexture texGrep = Singleton<TextureAtlasMG>.Ins.getTextureByName("chengjiu_7", "IconAtlas");
		texGrep.setUITexture(HasUsed);
	}
	void Start () {
	}

    public void SetItemData(int configID,int level) {
        m_configId = configID;
        m_FinalSkillLv = level;

        UpanishadMainSkillConfig config = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(configID);

        int skill1 = 0;
        int skill2 = 0;

        // UnlockID1's level goes into skill2 and is checked against UnlockLevel1, and UnlockID2's
        // level goes into skill1 against UnlockLevel2; missing skill data counts as level 0.
        Cmd.RealSkill_Data skillData = FinalSkillPanelLogic.getSkillDataById(config.UnlockID1);
        if(skillData != null) {
            skill2 = skillData.skill_lv;
        }

        Cmd.RealSkill_Data skillData2 = FinalSkillPanelLogic.getSkillDataById(config.UnlockID2);
        if(skillData2 != null) {
            skill1 = skillData2.skill_lv;
        }

       LevelLaber.text = level.ToString() + "/" + config.MaxLevel.ToString();

        TexTexture oneTex = null;
        // The bright icon needs all three conditions; otherwise the dark icon is shown.
        if(Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel>= config.MercenaryLevel
            && skill1 >= config.UnlockLevel2 && skill2 >= config.UnlockLevel1) {
            oneTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.SkillIconName, config.SkillIconAtlas);
        }
        else {
            oneTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.DarkSkillIconName, config.DarkSkillIconAtlas);
        }

        if(oneTex != null) {
            oneTex.setUITexture(SkillIcon);
        }
        else {
            DebugEx.Error("oneTex is null");
        }
    }

	public void SetUsed(bool used) {
		HasUsed.gameObject.SetActive(used);
	}
    public void SetSelected(bool selected) {
        Selected.gameObject.SetActive(selected);
    }



	/// <summary>
	/// The click does nothing unless the owner has set m_SelectItemDelegate.
	/// </summary>
	void OnClick() {
        if(null != m_SelectItemDelegate) {
            m_SelectItemDelegate(this);
        }
    }

    void Update()
    {
    }
}
