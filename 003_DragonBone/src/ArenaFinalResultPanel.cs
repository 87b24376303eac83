/*
 * Builds the final arena screen. It marks each round as won or lost from ArenaMG.CombatResult,
 * shows the score, then adds any award items one by one into a centred grid. Clicks are ignored
 * until every award item has been added; after that a click leaves the level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;

public class ArenaFinalResultPanel : MonoBehaviour {

    public UILabel FinalResultLabel;
    public List<UISprite> WinSprites;
    public List<UISprite> LooseSprites;
    public GameObject RweardItemsRoot;
    public List<UILabel> TeamLabels;
    public UILabel TitleLabel;
    public UILabel SelfTeamLabel;
    public UILabel EnemyTeamLabel;
    /// <summary>
    /// Set when there are no award items or when the last slot has been added; OnClick checks it.
    /// </summary>
    bool _IsRewardItemAnimFinished;

	// Use this for initialization
	void Start () {
        TitleLabel.text = Localization.Localize("prefabs_10_01");
        SelfTeamLabel.text = Localization.Localize("prefabs_10_03");
        EnemyTeamLabel.text = Localization.Localize("prefabs_10_02");
        foreach (UILabel _label in TeamLabels)
        {
            _label.text = Localization.Localize("prefabs_10_04");
        }
        int _winCount = 0;
        // WinSprites and LooseSprites must hold at least as many entries as there are round
        // results.
        for (int i = 0; i < Singleton<ArenaMG>.Ins.CombatResult.Count; i++)
        {
            if (Singleton<ArenaMG>.Ins.CombatResult[i])
            {
                _winCount++;
                WinSprites[i].gameObject.SetActive(true);
                LooseSprites[i].gameObject.SetActive(false);
            }
            else
            {
                WinSprites[i].gameObject.SetActive(false);
                LooseSprites[i].gameObject.SetActive(true);
            }
        }
        // The score assumes three rounds: results [true,false,true] give "2:1".
        FinalResultLabel.text = _winCount + ":" + (3 - _winCount);

        if (Singleton<ArenaMG>.Ins._ArenaAwardItems == null)
        {
            _IsRewardItemAnimFinished = true;
            return;
        }
        StartCoroutine(AddRewardItems());
	}

    IEnumerator AddRewardItems()
    {
        // The grid script is given the total count up front, before any slot exists.
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().m_TotalItems = Singleton<ArenaMG>.Ins._ArenaAwardItems.list.Count;
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().enabled = true;
        foreach (ItemData_Response itemData in Singleton<ArenaMG>.Ins._ArenaAwardItems.list)
        {
            // Each slot appears 0.3 s after the previous one, so three items take about 0.9 s.
            yield return new WaitForSeconds(0.3f);
            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild(RweardItemsRoot, prefabItem, true);
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(itemData.itemidx, true, new Vector3(), itemData.itemnum);

            UIGrid g = RweardItemsRoot.GetComponent<UIGrid>();
            // Repositioned after each add so the grid lays out the slots added so far.
            g.Reposition();
        }
        _IsRewardItemAnimFinished = true;
    }

    void OnClick()
    {
        if (!_IsRewardItemAnimFinished)
        {
            return;
        }
        LevelMG.Ins.CommitQuitLevel("Arena_Level_Finish");
    }
}
