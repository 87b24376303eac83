/*
 * Drives the achievement screen: six category buttons, an expandable list of the selected
 * category's achievements, and a detail pane with condition, reward and a claim button. Awake
 * finds the detail widgets, builds the buttons and subscribes to the claim-success notification.
 * Start wires the buttons, fills the progress bar and selects category 0. Button i reads its
 * achievements from the controller's dictionary under key i+1, and counts, badges and the slider
 * are recomputed from that data each time. A repeat click on the selected button toggles the child
 * list through 0.2-second tweens and Invoke calls that run in sequence.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 成就主面板
/// 生成日期：2014-05-23 10:05:39
/// </summary>
public class AchievementPanelLogic : MonoBehaviour
{
    public UILabel Desc;
    public UILabel DefaultDesc;

    public GameObject ItemPrefab;

    public GameObject AwardContent;
    public GameObject RightContent;
    public GameObject DefaultRightContent;

    public UILabel Title;
    public GameObject AwardBtn;
    public GameObject BackBtn;
    public GameObject AchievementNodePrefab;
    public GameObject AchievementChildNodePrefab;
    public GameObject ChildItemPrefab;

    //slider
    public UISlider Progress_Bar;
    public UILabel SliderLabel;

    //display
    UILabel Condition;
    UILabel Condition_count;
    UILabel Award;
    UILabel Award_count;
    UITexture Award_texture;
    UISprite _Ssprite;


    /// <summary>
    /// The six category buttons in category order; button i shows the data stored under dictionary
    /// key i+1.
    /// </summary>
    List<GameObject> mItems = new List<GameObject>();
    /// <summary>
    /// Achievements of the opened category, in the same order as mChildItems, so index i of both
    /// lists refers to the same entry.
    /// </summary>
    List<AchievementData>  mCurrentChildAchieveList;
    List<GameObject> mChildItems = new List<GameObject>();
    /// <summary>
    /// The achievement shown in the detail pane; OnAwardBtnClick sends its id.
    /// </summary>
    AchievementData currentAchievementData;

    /// <summary>
    /// Root of the category buttons; AchievementItemsInit destroys any previous root before
    /// building a new one.
    /// </summary>
    GameObject AchievementItemNode;
    GameObject AchievementChildItemNode;

    GameObject AchieveChildDragPlace;
    /// <summary>
    /// Category index last passed to ShowAchievementByIndex; Start sets it to -1 so its first
    /// selection is never treated as a repeat click.
    /// </summary>
    int SelectIndex;
    /// <summary>
    /// True while the child list of SelectIndex is expanded.
    /// </summary>
    bool IsOpen;

    /// <summary>
    /// Resting positions of the buttons; the collapse tween moves button i back to entry i.
    /// </summary>
    List<Vector3> defautLocalPositions = new List<Vector3>();


    /// <summary>
    /// Order matters: the detail widgets must be found and the six buttons created before Start
    /// touches them.
    /// </summary>
    void Awake() 
    {
        Findrecource();

        AchievementItemsInit();

        // Claim results arrive as this notification carrying the template id; OnDestroy removes
        // the same handler.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Get_Award_Success, GetAwardSuccess);


	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Achievement_Get_Award_Success, GetAwardSuccess);
    }

	void Start () 
    {
        IsOpen = false;
        SelectIndex = -1;
        UIEventListener.Get(AwardBtn).onClick = OnAwardBtnClick;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;

        // Positions are read 0.1 seconds later rather than now; the collapse path in
        // ShowAchievementByIndex indexes this list, so it must be filled before the first
        // collapse.
        Invoke("GetdefautLocalPositions", 0.1f);

        UpdateSlider();
        // SelectIndex is still -1 here, so this only highlights category 0; a later click on that
        // button opens its list.
        ShowAchievementByIndex(0);
        // Shows the claimable badge on categories with a finished, unclaimed achievement and
        // enables all button colliders.
        IfCanPrized();

        DefaultDesc.text = Localization.instance.Get("achieve15");

        // Announces the panel as shown; OnBackBtnClick posts the matching disable event.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Achievement, EventHandleType.Immediately);
	}

    /// <summary>
    /// Widgets are found by fixed child names, so the AwardContent hierarchy must keep Condition
    /// and Award nodes with these children.
    /// </summary>
    void Findrecource()
    {
        Condition = AwardContent.transform.FindChild("Condition").FindChild("Label").GetComponent<UILabel>();
        Condition_count = AwardContent.transform.FindChild("Condition").FindChild("Count").GetComponent<UILabel>();
        Award = AwardContent.transform.FindChild("Award").FindChild("Label").GetComponent<UILabel>();
        Award_count = AwardContent.transform.FindChild("Award").FindChild("Count").GetComponent<UILabel>();
        Award_texture = AwardContent.transform.FindChild("Award").FindChild("Texture").GetComponent<UITexture>();
        _Ssprite = AwardContent.transform.FindChild("Award").FindChild("BackGridSprite").GetComponent<UISprite>();
    }

    #region AchievementItems的初始化 并且用以菜单栏的功能点击监听

    /// <summary>
    /// AchievementItems的初始化
    /// </summary>
    void AchievementItemsInit()
    {
        mItems.Clear();

        // The parent is found by name, so an object called AchievementView must exist in the
        // scene.
        GameObject parent = GameObject.Find("AchievementView");
        if (AchievementItemNode != null)
        {
            Destroy(AchievementItemNode);
        }
        AchievementItemNode = NGUITools.AddChild(parent, AchievementNodePrefab);
        AchievementItemNode.transform.localPosition = new Vector3(0, 200, 0);

        // The category count is fixed at six here and in the other category loops; button i gets
        // index i and reports clicks to ShowAchievementByIndex.
        for (int i = 0; i < 6; i++)
        {
            GameObject node = NGUITools.AddChild(AchievementItemNode, ItemPrefab);
            node.GetComponent<AchievementItemSlot>().index = i;
            node.GetComponent<AchievementItemSlot>().onItemSelected = ShowAchievementByIndex;
            mItems.Add(node);

        }
        Reposition();
    }


    /// <summary>
    /// 更新进度条
    /// </summary>
    void UpdateSlider()
    {
        int childAllCount = 0;
        int childFinishedCount = 0;

        // Sums over all six categories, keys 1 through 6.
        for (int i = 0; i < 6; i++)
        {
            childAllCount += GetChildAchieveListNum(i+1);
            childFinishedCount += GetChildAchieveListFinishedNum(i+1);
        }

        if (SliderLabel != null)
            SliderLabel.text = childFinishedCount.ToString() + "/" + childAllCount.ToString();
        // Returns before dividing when there are no achievements; the label still shows 0/0.
        if (childAllCount == 0)
            return;

        // Finished fraction; e.g. 3 finished out of 12 gives 3 * (1/12) = 0.25.
        Progress_Bar.sliderValue =  childFinishedCount * ( 1/ (float)childAllCount);

    }

    /// <summary>
    /// 重新计算坐标
    /// </summary>
    void Reposition()
    {
        AchievementItemNode.GetComponent<UIGrid>().Reposition();
    }


    /// <summary>
    /// 在重排之后 记录下对应关系
    /// </summary>
    void GetdefautLocalPositions()
    {
        // Entries are appended in mItems order, so entry i is button i's resting position.
        for (int i = 0; i < mItems.Count; i++)
        {

            Vector3 originPosition = mItems[i].transform.localPosition;
            Vector3 backupPosition = new Vector3(originPosition.x, originPosition.y, originPosition.z);
            defautLocalPositions.Add(backupPosition);
        }
    }
    #endregion

    #region AchieveChildPanle 相关方法
    /// <summary>
    /// 打开对应子成就栏
    /// </summary>
    void OpenAchieveChildPanle()
    {
        mChildItems.Clear();

        // Both objects are looked up by name; the drag area's collider stays enabled while the
        // list is open and CloseAchieveChildPanle disables it.
        GameObject parent = GameObject.Find("AchievementChildPanel");
        AchieveChildDragPlace = GameObject.Find("AchieveChildDragPlace");
        AchieveChildDragPlace.transform.GetComponent<BoxCollider>().enabled = true;

        // Brings the child panel to z -10 and clips it to a 360 by 340 area centred on the panel.
        parent.transform.localPosition = new Vector3(0, 0, -10);
        parent.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 360, 340);

        // The previous child list is destroyed before a new one is built, so entries do not pile
        // up across openings.
        if (AchievementChildItemNode != null)
        {
            Destroy(AchievementChildItemNode);
        }

        AchievementChildItemNode = NGUITools.AddChild(parent, AchievementChildNodePrefab);
        AchievementChildItemNode.transform.localPosition = new Vector3(-115, 120, 0);

        // Reads the selected category under key SelectIndex+1; if that key is absent, the list
        // from the previous opening stays in use.
        if (Singleton<GlobalMG>.Ins.m_AchievementController.GetCurrentAchievementDictionary().ContainsKey(SelectIndex + 1))
            mCurrentChildAchieveList = Singleton<GlobalMG>.Ins.m_AchievementController.GetCurrentAchievementDictionary()[SelectIndex + 1];
        int achieveListCount = mCurrentChildAchieveList.Count;
        for (int i = 0; i < achieveListCount; i++)
        {
            GameObject node = NGUITools.AddChild(AchievementChildItemNode, ChildItemPrefab);
            node.GetComponent<AchievementChildItemSlot>().index = i;
            // Finished entries show the finished mark; entries already claimed also switch that
            // mark to another sprite.
            if (mCurrentChildAchieveList[i].hasFinished)
            {
                node.GetComponent<AchievementChildItemSlot>().HasFinish.SetActive(true);

                if (mCurrentChildAchieveList[i].hasPrized)
                {
                    
                    UISprite sprite = node.GetComponent<AchievementChildItemSlot>().HasFinishedSprite.GetComponent<UISprite>();
                    sprite.spriteName = "chengjiu_4";
                    sprite.MakePixelPerfect();
                }
            
            }
            else
            {
                node.GetComponent<AchievementChildItemSlot>().HasFinish.SetActive(false);
            }

            // Clicking a child entry loads it into the detail pane.
            node.GetComponent<AchievementChildItemSlot>().onItemSelected = ShowChildAchievementByIndex;
            mChildItems.Add(node);
        }

        AchievementChildItemNode.GetComponent<UIGrid>().Reposition();

        // Swaps the placeholder pane for the detail pane.
        DefaultRightContent.SetActive(false);
        RightContent.SetActive(true);

        // The first achievement of the category is shown by default.
        ShowChildAchievementByIndex(0);

        // Re-enables the category colliders that the opening click turned off for the tween.
        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].GetComponent<BoxCollider>().enabled = true;

        }
        
    }


    /// <summary>
    /// 关闭对应子成就栏
    /// </summary>
    void CloseAchieveChildPanle()
    {
        // Removes the child list and restores the placeholder pane; button positions and colliders
        // are left to the caller.
        if (AchievementChildItemNode != null)
        {
            Destroy(AchievementChildItemNode);
        }

        RightContent.SetActive(false);
        DefaultRightContent.SetActive(true);

        AchieveChildDragPlace.transform.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Counts finished entries under key type (1 to 6), recomputed from the controller on every
    /// call.
    /// </summary>
    int GetChildAchieveListFinishedNum(int type)
    {
        int finishedNum = 0;
        List<AchievementData> list = Singleton<GlobalMG>.Ins.m_AchievementController.
            GetCurrentAchievementDictionary()[type];
        foreach (AchievementData value in list)
        {
            if (value.hasFinished)
            {
                finishedNum++;
            }
        }
        return finishedNum;
    }

    /// <summary>
    /// Counts entries finished but not yet claimed; a non-zero result drives the claimable badge.
    /// </summary>
    int GetChildAchieveLisFinishNotPrizedNum(int type)
    {
        int finishedNum = 0;
        List<AchievementData> list = Singleton<GlobalMG>.Ins.m_AchievementController.
            GetCurrentAchievementDictionary()[type];
        foreach (AchievementData value in list)
        {
            if (value.hasFinished && !value.hasPrized )
            {
                finishedNum++;
            }
        }
        return finishedNum;
    }
    
    /// <summary>
    /// Total entries under key type, the denominator of each N/M label.
    /// </summary>
    int GetChildAchieveListNum(int type)
    {
        List<AchievementData> list = Singleton<GlobalMG>.Ins.m_AchievementController.
            GetCurrentAchievementDictionary()[type];

        return list.Count;
    }


    
    /// <summary>
    ///根据已开启的子面板部Index 显示相关成就
    /// </summary>
    void ShowChildAchievementByIndex(int index)
    {
        // Refreshes every entry's name and claimed sprite, highlights only index and loads that
        // entry into the detail pane; an index outside the list leaves nothing highlighted and the
        // pane unchanged.
        int achieveListCount = mCurrentChildAchieveList.Count;
        for (int i = 0; i < achieveListCount; i++)
        {
            // Each entry's display data comes from the score table keyed by its id.
            ScoremainConfig config = Singleton<ConfigMG>.Ins.m_ScoremainTable.GetConfigByKey(mCurrentChildAchieveList[i].id);

            mChildItems[i].GetComponent<AchievementChildItemSlot>().Name.text = Localization.instance.Get(config.Name);

            if (mCurrentChildAchieveList[i].hasPrized)
            {
                UISprite sprite = mChildItems[i].GetComponent<AchievementChildItemSlot>().HasFinishedSprite.GetComponent<UISprite>();
                sprite.spriteName = "chengjiu_4";
                sprite.MakePixelPerfect();
            }


            if (i == index)
            {
                mChildItems[i].GetComponent<AchievementChildItemSlot>().Highlight.SetActive(true);
                // Kept so the claim button sends this entry's id.
                currentAchievementData = mCurrentChildAchieveList[i];
                    UpdateAchievementByConfig(config,
                    mCurrentChildAchieveList[i].hasFinished, mCurrentChildAchieveList[i].hasPrized);

            }
            else
            {
                mChildItems[i].GetComponent<AchievementChildItemSlot>().Highlight.SetActive(false);
            }



        }
    }

    #endregion


    /// <summary>
    /// 根据选中的按键Index 显示对应按键处于激活状态
    /// </summary>
    void ShowAchievementByIndex(int index)
    {
        // Rewrites every button's name and finished/total count; names come from keys achieve16 to
        // achieve21 for buttons 0 to 5.
        for (int i = 0; i < 6; i++)
        {
            string name = Localization.instance.Get("achieve" + (i + 16).ToString());

            mItems[i].GetComponent<AchievementItemSlot>().Name.text = name;
            mItems[i].GetComponent<AchievementItemSlot>().Count.text 
                = GetChildAchieveListFinishedNum(i+1).ToString() + "/" + GetChildAchieveListNum(i+1).ToString();


            if (i == index)
            {
                mItems[i].GetComponent<AchievementItemSlot>().Highlight.SetActive(true);
                // The selected button's name is wrapped in an NGUI colour tag.
                mItems[i].GetComponent<AchievementItemSlot>().Name.text = "[e1c778]" + name + "[-]";

                // A fully finished category such as 4/4 uses the finished colour; 3/4 keeps the
                // selected colour.
                if (GetChildAchieveListFinishedNum(i+1) >= GetChildAchieveListNum(i+1))
                {
                    mItems[i].GetComponent<AchievementItemSlot>().Count.text
                        = SetTextColorByIsFinished(true, GetChildAchieveListFinishedNum(i+1).ToString() + "/" + GetChildAchieveListNum(i+1).ToString());
                }
                else
                {
                    mItems[i].GetComponent<AchievementItemSlot>().Count.text
                        = "[e1c778]" + GetChildAchieveListFinishedNum(i + 1).ToString() + "/" + GetChildAchieveListNum(i + 1).ToString() + "[-]";
                }
            }
            else
            {
                mItems[i].GetComponent<AchievementItemSlot>().Highlight.SetActive(false);

            }
        }




        #region 如果点击的是是之前那个 收起或者打开成就子面板

        // Reference point is button 0's current position, the top slot.
        Vector3 defaultPosition = mItems[0].transform.localPosition;

        // Selecting a different button only moves the highlight; a repeat click on the selected
        // button toggles its child list.
        if (SelectIndex == index)
        {
            if ( !IsOpen )
            {
               
                IfCanPrized();
                // Offset that lifts the selected button into button 0's slot; e.g. with button 0
                // at y 0 and button 3 at y -180, every button moves up 180.
                Vector3 bias = mItems[index].transform.localPosition - defaultPosition;
                for (int i = 0; i < mItems.Count; i++)
                {
                    if (i != index)
                    {
                        // Badges on the other categories are hidden while one is open.
                        mItems[i].GetComponent<AchievementItemSlot>().CanGetPrizePanel.SetActive(false);
                    }
                    TweenPosition.Begin(mItems[i], 0.2f, mItems[i].transform.localPosition - bias);

                }
                // Buttons after the selection are retargeted 400 units lower, leaving space below
                // the selected button for the child list.
                for ( int i = 0; i < mItems.Count; i++)
                {
                    if (i > SelectIndex)
                    {
                        TweenPosition.Begin(mItems[i], 0.2f,  mItems[i].transform.localPosition - bias - new Vector3(0,400f,0));

                    }
                }
                defaultPosition = mItems[index].transform.localPosition;
                IsOpen = true;
                // The child list is built once the 0.2-second tween ends; colliders stay off until
                // then so no click lands mid-animation.
                Invoke("OpenAchieveChildPanle", 0.2f);
                for (int i = 0; i < mItems.Count; i++)
                {
                    mItems[i].GetComponent<BoxCollider>().enabled = false;

                }

                
            }
            else
            {
                // Collapse: each button tweens back to its recorded resting position with its
                // collider off; IfCanPrized restores badges and colliders after the 0.2-second
                // tween.
                for (int i = 0; i < mItems.Count; i++)
                {
                    TweenPosition.Begin(mItems[i], 0.2f, defautLocalPositions[i]);
                    mItems[i].GetComponent<BoxCollider>().enabled = false;

                }
                Invoke("IfCanPrized", 0.2f);
                CloseAchieveChildPanle();
                IsOpen = false;

            }

        }

        #endregion

        // Stored last so the next call can compare its index against this one.
        SelectIndex = index;
    }

    /// <summary>
    /// Shows the badge for each category with at least one finished, unclaimed achievement, and
    /// re-enables every button collider.
    /// </summary>
    void IfCanPrized()
    {
        for (int i = 0; i < 6; i++)
        {
            if ( GetChildAchieveLisFinishNotPrizedNum(i+1) > 0 )
            {
                mItems[i].GetComponent<AchievementItemSlot>().CanGetPrizePanel.SetActive(true);
            }
            else
            {
                mItems[i].GetComponent<AchievementItemSlot>().CanGetPrizePanel.SetActive(false);
            }
            mItems[i].GetComponent<BoxCollider>().enabled = true;

        }
    }


    /// <summary>
    /// Variant for an open list: only the selected category can show the claimable badge; all
    /// colliders are re-enabled.
    /// </summary>
    void IfCanPrizedOpenedChild()
    {
        for (int i = 0; i < 6; i++)
        {
            if (GetChildAchieveLisFinishNotPrizedNum(i + 1) > 0 && i == SelectIndex)
            {
                mItems[i].GetComponent<AchievementItemSlot>().CanGetPrizePanel.SetActive(true);
            }
            else
            {
                mItems[i].GetComponent<AchievementItemSlot>().CanGetPrizePanel.SetActive(false);
            }
            mItems[i].GetComponent<BoxCollider>().enabled = true;

        }
    }

    /// <summary>
    /// 根据配置表更新相关扩展面板
    /// </summary>
    void UpdateAchievementByConfig(ScoremainConfig config, bool finished, bool hasPrized)
    {
        Title.text = Localization.instance.Get(config.Name);

        string desString = Localization.instance.Get(config.Des); ;
        Desc.text =desString;
        // The condition key is "achieve" plus the condition number; e.g. condition 8 gives
        // "achieve8".
        string conditionString = "achieve" + config.Condition.ToString();

        // Finished and unclaimed enables the button with the Reward_003 label; finished and
        // claimed disables it with Reward_002; unfinished disables it with Reward_003.
        if (finished && !hasPrized)
        {
            AwardBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Reward_003");
            AwardBtn.GetComponent<UIButton>().isEnabled = true;
        }
        else if (finished && hasPrized)
        {
            AwardBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Reward_002");
            AwardBtn.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            AwardBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.instance.Get("Reward_003");
            AwardBtn.GetComponent<UIButton>().isEnabled = false;
        }


        //不同配置的结果不一样
        //各配置信息获取函数请参见ScoreMainMGReward类
        ItemConfig bonusConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.Bonus);
        // A missing item config leaves the award name empty.
        Award.text = bonusConfig != null ? string.Format(Localization.instance.Get("achievebonus"), Localization.instance.Get(bonusConfig.NameKey)) : string.Empty;
        // Bonus text followed by " X" and the amount through PlayerData.lessenNumber; without an
        // item config only " X" and the amount remain.
        Award_count.text = (bonusConfig != null ? OpenChestPanelLogic.ReturnStringByConfigID(config.Bonus) : string.Empty)
            + " X" + PlayerData.lessenNumber(config.BonusData);

        // Without a config or texture, the previous icon stays in place.
        if (bonusConfig != null)
        {
            TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(
                bonusConfig.IconName, bonusConfig.IconAtlas);
            if (texture != null)
            {
                texture.setUITexture(Award_texture);
            }
        }


        // Frame sprite follows item quality; e.g. quality 3 gives "slot_3_1", while quality 0 or a
        // missing config gives "slot_1_1".
        int _spriteSpriteIndex = bonusConfig != null ? bonusConfig.Quality : 0;
        if (_spriteSpriteIndex == 0)
            _spriteSpriteIndex = 1;
        _Ssprite.spriteName = "slot_" + _spriteSpriteIndex.ToString() + "_1";
        
        _Ssprite.MakePixelPerfect();


        // Conditions 0, 5, 6 and 7 set neither label, so both keep the previously shown entry's
        // text; every other case sets both.
        switch (config.Condition)
        {
            case 0:
                //无内容
                break;
            case 1:
                //杀死任意怪物
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                // Progress comes from the controller's condition store and is shown as
                // stored/target.
                int killedMonsterNumStore = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().killedMonsterNum;
                Condition_count.text = SetTextColorByIsFinished(finished
                    , killedMonsterNumStore.ToString() + "/" + PlayerData.lessenNumber(config.Data1));
                break;
            case 2:
                //完成N个消灭无尽怪物战役挑战，不需要判断副本数
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                Condition_count.text = SetTextColorByIsFinished(finished, PlayerData.lessenNumber(config.Data1));
                break;
            case 3:
                //N人一起通关副 本挑战
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                // Progress is always shown as 0 for this condition.
                Condition_count.text = SetTextColorByIsFinished(finished, "0/" + PlayerData.lessenNumber(config.Data1));
                break;
            case 4:
                //使用N代币
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));

                int consumeTokenStore = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().consumeToken;
                Condition_count.text = SetTextColorByIsFinished(finished, 
                    consumeTokenStore.ToString()+ "/" + PlayerData.lessenNumber(config.Data1));
                break;
            case 5:
                //升级雇佣兵到N等
                break;
            case 6:
                //获得N个技能
                break;
            case 7:
                //获得N点属性值“体魄”
                break;
            case 8:
                //完成N个“挑战模式”轮次
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                int compcountStore = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().compcount;
                Condition_count.text = SetTextColorByIsFinished(finished, compcountStore.ToString()
                    + "/" + PlayerData.lessenNumber(config.Data1));
                break;
            case 9:
                //完成单人模式下的 关卡Data1
                string levelname = SetTextColorByIsFinished(finished, Localization.instance.Get(Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(config.Data1).LevelName));
                Condition.text = SetTextColorByIsFinished(finished, string.Format(Localization.instance.Get(conditionString), levelname));
                Condition_count.text = string.Empty;
                break;


            case 10:
                //全队取得N点伤害输出
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                Condition_count.text = SetTextColorByIsFinished(finished, PlayerData.lessenNumber(config.Data1));
                break;
            case 11:
                //占领 N 个据点
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                Condition_count.text = SetTextColorByIsFinished(finished, PlayerData.lessenNumber(config.Data1));
                break;
            case 12:
                //合成 N 个 Data1
                string itemName = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(config.Data1).NameKey);
                Condition.text = SetTextColorByIsFinished(finished,
                    string.Format(Localization.instance.Get(conditionString), itemName));

                int hascomposingNum = 0;
                // No stored count is read: progress shows 1 when finished, otherwise 0, e.g.
                // "0/5".
                if (finished)
                {
                    hascomposingNum = 1;
                }
                
                Condition_count.text = SetTextColorByIsFinished(finished, hascomposingNum.ToString()
                    + "/" + PlayerData.lessenNumber(config.Data2));
                break;
            case 13:
                //获得N个传奇道具
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                Condition_count.text = SetTextColorByIsFinished(finished, PlayerData.lessenNumber(config.Data1));
                break;
            case 14:
                //获得N个酷炫道具
                Condition.text = SetTextColorByIsFinished(finished, Localization.instance.Get(conditionString));
                Condition_count.text = SetTextColorByIsFinished(finished, PlayerData.lessenNumber(config.Data1));
                break;

        }
    }
    
    /// <summary>
    /// Wraps text in the finished colour tag when hasFinished is true; otherwise returns it
    /// unchanged.
    /// </summary>
    string SetTextColorByIsFinished(bool hasFinished, string text)
    {

        if (hasFinished)
        {
            return "[098c2b]" + text + "[-]";
        }
        else
            return text;
        
    }
    #region 按钮监听

    void OnAwardBtnClick(GameObject obj)
    {
        // Stops without sending when the bag check fails.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox
          (ResourceType.BAG, 0))
            return;
        // A single claim for the current achievement, wrapped in a list request sent with
        // CP_GET_ACHIEVE.
        Cmd.Achieve_Request askReq = new Cmd.Achieve_Request();

        askReq.templateidx = currentAchievementData.id;


        Cmd.AchieveList_Request askReqList = new Cmd.AchieveList_Request();
        askReqList.list.Add(askReq);

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_GET_ACHIEVE, askReqList);

    }

    /// <summary>
    /// Marks the template claimed in the controller, reselects the first child entry so labels and
    /// the button refresh, broadcasts the goal update, and limits badges to the open category.
    /// </summary>
    void GetAwardSuccess(int templateidx)
    {
        Singleton<GlobalMG>.Ins.m_AchievementController.ChangePrizedAchievementData(templateidx);
        ShowChildAchievementByIndex(0);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achieve_Goal_Notice_Update);
        IfCanPrizedOpenedChild();
    }

    #endregion

    /// <summary>
    /// 关闭返回按钮监听
    /// </summary>
    /// <param name="obj"></param>
    void OnBackBtnClick(GameObject obj)
    {
        // Hides the panel with a switch-out effect and posts the disable event paired with Start's
        // enable.
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Achievement);
    }

	
    void Update () 
    {
		
	}
}
