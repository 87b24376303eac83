/*
 * One row of the tree, pairing a talent with its linked active skill. UpdateSkillSubTree picks the
 * talent by SubTreeIndex among the hero's talent keys, fills icons, levels, names and locks, and
 * caches both data objects. The click handlers pass those cached ids to RoleSkillTreeLogic and
 * move the shared selection highlight onto the clicked button.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using ProtoBuf;

public class RoleSkillSubTreeLogic : MonoBehaviour
{
    public GameObject TalentSkillBtn;
    public GameObject ActiveSkillBtn;
    public GameObject SkillLock;
    public GameObject TalentSkillLock;
    public UITexture TalentSkillTexture;
    public UITexture ActiveSkillTexture;
    public UILabel ActiveSkillUnlockLevelLabel;
    public UILabel TalentSkillCurLevel;
    public UILabel ActiveSKillCurLevel;
    public UILabel ActiveSKillName;
    public UILabel TalentSkillName;

    public int SubTreeIndex;
    public RoleSkillTreeLogic RoleSkillTree;

    public RoleTalentSkillData _talentSkillData;
    RoleSkillData _activeSkillData;

    void Start()
    {
        UIEventListener.Get(TalentSkillBtn).onClick = OnTalentSkillBtnClicked;
        UIEventListener.Get(ActiveSkillBtn).onClick = OnActiveSkillBtnClicked;

        // Replaces any inspector value with the component two levels up in the hierarchy.
        RoleSkillTree = transform.parent.parent.GetComponent<RoleSkillTreeLogic>();
    }

    public void OnActiveSkillBtnClicked(GameObject go)
    {
        // Uses the data cached by UpdateSkillSubTree, so the row must be updated before a click.
        RoleSkillTree.OnSkillSelected(_talentSkillData.ConfigId, _activeSkillData.SkillId, false);
        // Reparenting moves the single shared highlight; MarkAsChanged makes NGUI redraw the
        // sprite in its new place.
        RoleSkillTree.SkillSelectEffect.transform.parent = ActiveSkillBtn.transform.parent;
        RoleSkillTree.SkillSelectEffect.transform.localPosition = ActiveSkillBtn.transform.localPosition;
        RoleSkillTree.SkillSelectEffect.GetComponent<UISprite>().MarkAsChanged();
    }

    public void OnTalentSkillBtnClicked(GameObject go)
    {
        RoleSkillTree.OnSkillSelected(_talentSkillData.ConfigId, _activeSkillData.SkillId, true);
        RoleSkillTree.SkillSelectEffect.transform.parent = TalentSkillBtn.transform.parent;
        RoleSkillTree.SkillSelectEffect.transform.localPosition = TalentSkillBtn.transform.localPosition;
        RoleSkillTree.SkillSelectEffect.GetComponent<UISprite>().MarkAsChanged();
    }

    public void UpdateSkillSubTree(int talentSkillConfigId = 0)
    {
        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        // The row shows whichever talent is at this position in the dictionary's key order; an
        // index past the key count throws.
        List<int> talentSkillDataKeys = new List<int>(data._skillDatas.GetAllTalentSkills().Keys);
        int subTreeWantToUpdate = talentSkillDataKeys[this.SubTreeIndex];
        if (subTreeWantToUpdate != 0)
        {
            // Only the row whose talent id matches the id passed in, such as after an upgrade,
            // plays the effect.
            if (subTreeWantToUpdate == talentSkillConfigId)//升级技能
            {
                AddLvUpEffect();
            }
        }

        _talentSkillData = data._skillDatas.GetAllTalentSkills()[subTreeWantToUpdate];

        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_talentSkillData.TalentSkillConfigData.TalentIconName,
            _talentSkillData.TalentSkillConfigData.TalentIconAtlas);
        if (texture != null)
        {
            texture.setUITexture(TalentSkillTexture);
        }

        // Unlocked by quality: full colour and level text. Otherwise the icon is dimmed to 0.3
        // grey, the lock shown and the level text hidden.
        if (_talentSkillData.TalentSkillConfigData.AdvancedNewID <= data.GetQuality())
        {
            TalentSkillTexture.color = Color.white;
            TalentSkillLock.SetActive(false);
            TalentSkillCurLevel.gameObject.SetActive(true);
        }
        else
        {
            TalentSkillTexture.color = new Color(0.3f, 0.3f, 0.3f, 1);
            TalentSkillLock.SetActive(true);
            TalentSkillCurLevel.gameObject.SetActive(false);
        }

        TalentSkillCurLevel.text = "Lv" + _talentSkillData.CurrentLevel;
        TalentSkillName.text = Localization.instance.Get(_talentSkillData.TalentSkillConfigData.Name);

        _activeSkillData = data._skillDatas.GetAllActiveSkills()[_talentSkillData.TalentSkillConfigData.Skill];

        ActiveSKillName.text = Localization.instance.Get(_activeSkillData.SkillName);

        // The active skill row shows the talent's level, not a level of its own.
        ActiveSKillCurLevel.text = "Lv" + _talentSkillData.CurrentLevel;
        // The active icon appears from OpenLevel on; below it the lock and "Lv" plus OpenLevel are
        // shown.
        if (_talentSkillData.CurrentLevel >= _talentSkillData.TalentSkillConfigData.OpenLevel)
        {
            texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(_activeSkillData.SkillIconName, _activeSkillData.SkillIconAtlas);
            if (texture != null)
            {
                texture.setUITexture(ActiveSkillTexture);
            }
            ActiveSkillTexture.enabled = true;
            ActiveSKillCurLevel.enabled = true;
            SkillLock.SetActive(false);
        }
        else
        {
            ActiveSkillTexture.enabled = false;
            ActiveSKillCurLevel.enabled = false;
            SkillLock.SetActive(true);
            ActiveSkillUnlockLevelLabel.text = "Lv" + _talentSkillData.TalentSkillConfigData.OpenLevel;
        }
    }

    void AddLvUpEffect()
    {
        // The effect prefab path comes from setting key EffectSkillUp and is added under the
        // talent button; a missing resource is logged.
        string skillUpEffect = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EffectSkillUp").Value;
        GameObject skillUpEft = Singleton<InputOutputMG>.Ins.LoadResource(skillUpEffect);
        if (skillUpEft != null)
            NGUITools.AddChild(TalentSkillBtn, skillUpEft, true);
        else
            DebugEx.Error("SettingTable error" + skillUpEffect);
    }
}
