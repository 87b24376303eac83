/*
 * Shows the arcade levels as pages of ten, with one list node per page, laid out on a grid that
 * slides 500 units for each page. Start wires the page buttons, records where the grid rests,
 * builds one node per page from the level table, then calls RefreshUI. RefreshUI jumps straight to
 * the page holding the player's current level and refreshes every node. The page buttons tween the
 * grid by one page and keep _CurrentNodeIdex in step, and that index drives the page highlight
 * sprites.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;

public class ArcadeLevelGridViewLogic : MonoBehaviour
{
    public GameObject PageDownBtn;
    public GameObject PageUpBtn;
    public UIGrid LevelGrid;
    public List<UISprite> PageHighlightSprite;

    /// <summary>
    /// Index of the page on screen. The button handlers keep it between 0 and _LevelNodeCount - 1.
    /// </summary>
    private int _CurrentNodeIdex;
    private int _LevelNodeCount;

    private List<ArcadeLevelListNodeLogic> LevelNodeList = new List<ArcadeLevelListNodeLogic>();
    /// <summary>
    /// Grid position for page 0. RefreshUI sets the position absolutely from this, while the
    /// buttons add to wherever the grid currently is.
    /// </summary>
    private Vector3 _OriginPos;

	void Start () 
    {
        // PageDownBtn is bound to the handler that moves forward one page, and PageUpBtn to the
        // one that moves back.
        UIEventListener.Get(PageDownBtn).onClick = OnPageUpDownBtnClick;
        UIEventListener.Get(PageUpBtn).onClick = OnPageDownBtnClick;

        _OriginPos = LevelGrid.transform.localPosition;
        InitLevelNodes();
        RefreshUI();
	}

    
    public void RefreshUI()
    {
        int wayIndex = 0;
        // When templateidx has no table row but the id before it does, the previous level picks
        // the page. This covers templateidx pointing one past the last level.
        if( !Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            && Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1) ) 
        {
            wayIndex = (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx - 1).LevelLevel - 1) / 10;
        }
        else
        {
            // Each page holds ten levels: LevelLevel 23 gives (23 - 1) / 10 = 2, so the grid moves
            // 1000 units left of its origin.
            wayIndex = (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(Singleton<ArcadeMG>.Ins._ArcadeData.templateidx).LevelLevel - 1) / 10;
        }
        if (wayIndex < 0)
        {
            wayIndex = 0;
        }
        _CurrentNodeIdex = wayIndex;
        LevelGrid.transform.localPosition = _OriginPos + new Vector3(-wayIndex * 500, 0.0f, 0.0f);

        foreach (ArcadeLevelListNodeLogic c in LevelNodeList)
        {
            c.RefreshUI();
        }

        RefreshPageHighlight();
    }

    private void InitLevelNodes()
    {
        GameObject _Actor = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Arcade/ArcadeLevelListNode", typeof(GameObject)) as GameObject;
        int loopIndex = 0; // 计算关卡数
        // Counts consecutive level ids upward from 130004001, and the first id with no row ends
        // the count.
        while( Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(130004000 + loopIndex + 1) )
        {
            loopIndex++;
        }
        // Rounds up so a trailing partial group gets its own page: 25 levels give 3 pages and levels
        // 21 to 25 are on the last page.
        _LevelNodeCount = (loopIndex + 9) / 10;
        for (int index = 0; index < _LevelNodeCount; index++)
        {
            LevelNodeList.Add(NGUITools.AddChild(LevelGrid.gameObject, _Actor, true).GetComponent<ArcadeLevelListNodeLogic>());

            LevelNodeList[index].LevelNodeIndex = index;
        }

        LevelGrid.repositionNow = true;
    }

    void OnPageUpDownBtnClick( GameObject go)
    {
        // 页数上限
        if ( _CurrentNodeIdex >= _LevelNodeCount - 1 )
        {
            return;
        }

        // The tween starts from the current position, so a click during a running tween moves one
        // page from wherever the grid is. The index changes at once, not when the tween ends.
        Vector3 nextPos = LevelGrid.transform.localPosition + new Vector3(-500.0f, 0.0f, 0.0f);
        TweenPosition tp = TweenPosition.Begin(LevelGrid.gameObject, 0.3f, nextPos);
        tp.method = UITweener.Method.EaseIn;
        _CurrentNodeIdex++;
        RefreshPageHighlight();
    }

    void OnPageDownBtnClick( GameObject go)
    {
        //页数下限
        if (_CurrentNodeIdex <= 0)
        {
            return;
        }
        Vector3 nextPos = LevelGrid.transform.localPosition + new Vector3(500.0f, 0.0f, 0.0f);
        TweenPosition tp = TweenPosition.Begin(LevelGrid.gameObject, 0.3f, nextPos);
        tp.method = UITweener.Method.EaseIn;
        _CurrentNodeIdex--;
        RefreshPageHighlight();
    }

    void RefreshPageHighlight()
    {
        // Sprite i stands for page i. The current page is greyed, the rest are white, and null
        // slots are skipped.
        for(int i = 0; i < PageHighlightSprite.Count; i++)
        {
            if (PageHighlightSprite[i] == null)
            {
                continue;
            }

            if (_CurrentNodeIdex == i)
            {
                   PageHighlightSprite[i].color = new Color32(160, 160, 160, 255);
                   continue;
            }

            PageHighlightSprite[i].color = new Color32(255, 255, 255, 255);
        }
    }
}
