/*
 * Holds the tree's rows, the shared description label and the selection highlight. It forwards a
 * selection to the panel, sets the description text, and on reset selects the first row whose
 * talent is below the hero level, or row 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleSkillTreeLogic : MonoBehaviour
{
    public RoleSkillPanelLogic RoleSkillPanel;
    public UILabel SkillDescLabel;
    public GameObject SkillSelectEffect;
    
    /// <summary>
    /// Filled by FindResources from children SubTree1 to SubTree4, in that order.
    /// </summary>
    private List<RoleSkillSubTreeLogic> _roleSkillSubTrees = new List<RoleSkillSubTreeLogic>();
    /// <summary>
    /// Lets UpdateSkillTree run before Start; the first call finds the rows itself.
    /// </summary>
    private bool _needFindResource = true;

    void Start()
    {
        FindResources();
    }

    void FindResources()
    {
        _roleSkillSubTrees.Clear();
        for (int i = 1; i < 5; i++)
        {
            _roleSkillSubTrees.Add(transform.FindChild("SkillSubTrees").FindChild("SubTree" + i).GetComponent<RoleSkillSubTreeLogic>());
        }
        _needFindResource = false;
    }

    public void OnSkillSelected(int talentConfigId, int skillConfigId, bool isTalentSkill)
    {
        RoleSkillPanel.UpdateSkillInfor(talentConfigId, isTalentSkill);
        if (!isTalentSkill)
        {
            // Active skills show their Describe text; talent text is set through
            // refreshTalentSkillDesclabel during UpdateSkillInfor.
            SkillDescLabel.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillConfigId).Describe);
        }
        
    }

    public void refreshTalentSkillDesclabel(int talentConfigId)
    {
        // The current attribute value fills the talent's Des template, so this must run after that
        // label is updated.
        string templateDec = RoleSkillPanel.RoleSkillInfor.CurrAtrriValue.text;
        SkillDescLabel.text = string.Format(Localization.instance.Get(Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(talentConfigId).Des),templateDec);
    }

    public void UpdateSkillTree(int talentSkillConfigId = 0)
    {
        if (_needFindResource)
        {
            FindResources();
        }

        foreach (RoleSkillSubTreeLogic subTree in _roleSkillSubTrees)
        {
            subTree.UpdateSkillSubTree(talentSkillConfigId);
        }
    }

    public void ResetSelectSkill()
    {
        // Reads each row's cached talent data, so rows must be updated first; quality lock and
        // gold are not checked here.
        for(int i = 0; i< _roleSkillSubTrees.Count; i++)
        {
            if (checkCanUpdate(i))
            { 
                _roleSkillSubTrees[i].OnTalentSkillBtnClicked(null);
                return;
            }
        }
        _roleSkillSubTrees[0].OnTalentSkillBtnClicked(null);

    }

    private bool checkCanUpdate(int num)
    {
        int heroID = RolePanelScript.GetselectHeroId();
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID];
        if(_roleSkillSubTrees[num]._talentSkillData.CurrentLevel >= data._Level)
        {
            return false;
        }
        return true;
    }
}
