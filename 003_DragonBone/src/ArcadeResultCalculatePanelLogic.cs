/*
 * Shows the end-of-level reward screen. SetData picks the reward score, the item list and the
 * score format string from the current combat mode. Start then tweens the displayed score toward
 * the reward while a coroutine adds item slots one at a time, and Update redraws the score label
 * from the tweened field each frame. Two flags record when each animation ends. OnClick acts only
 * once both are set, advancing the level state through LevelMG, or destroying the panel when no
 * LevelMG exists.
 */
using UnityEngine;
using System.Collections;
using Cmd;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Collections.Generic;

public class ArcadeResultCalculatePanelLogic : MonoBehaviour
{
    public UILabel RewardScoreLabel;
    public GameObject RweardItemsRoot;
    /// <summary>
    /// HOTween animates this field by the name "RewardScoreValue", so renaming it breaks the tween.
    /// </summary>
    public int RewardScoreValue;
    public BoxCollider boxCollider;

    public UILabel ClickToContinueLabel;


    bool _IsValueAnimFinished;
    bool _IsRewardItemAnimFinished;
    int _RewardValue;
    List<ItemData_Response> _RewardItems;
    /// <summary>
    /// Modes that never set this, such as GuildNormal, format the score into an empty string, so
    /// the label shows nothing.
    /// </summary>
    string _ScoreLabelStr = string.Empty;


    void Start()
    {
        ClickToContinueLabel.text = Localization.Localize("prefabs_08_01");

        SetData();
        // NGUI delivers the OnClick message only to objects with an active collider.
        boxCollider.enabled = true;

        // A reward of 0 or less skips the tween and marks the value animation finished at once, so
        // it never blocks the click.
        if (_RewardValue > 0)
        {
            // Tweens over one second from the current field value to _RewardValue, for example
            // from 0 to 50.
            HOTween.To(this, 1, new TweenParms().Prop("RewardScoreValue", _RewardValue)
                .OnComplete(OnDamageValueAnimComplited));
        }
        else
        {
            _IsValueAnimFinished = true;
        }
        // Modes that set no items, such as GiantChallenge, leave _RewardItems null and count as
        // finished immediately.
        if (_RewardItems == null)
        {
            _IsRewardItemAnimFinished = true;
        }
        else
        {
            StartCoroutine(AddRewardItems());
        }
    }

    void Update()
    {
        RewardScoreLabel.text = string.Format(_ScoreLabelStr, RewardScoreValue);
    }

    void SetData()
    {
        // A mode with no case leaves the value at 0 and the items null, so both flags are set in
        // Start and the first click continues.
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.GuildNormal:
                {
                    _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                    _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                    break;
                }
            case LevelMode.GoblinChallenge:
                {
                    _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                    _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                    _ScoreLabelStr = Localization.Localize("YongZheMiGong_Text_001");
                    break;
                }
            case LevelMode.GiantChallenge:
                {
                    _RewardValue = Singleton<DataCenter>.Ins.m_CombatData.killed;
                    _ScoreLabelStr = Localization.Localize("YongZheMiGong_Text_002");

                    // Each chosen hero gets a Role_LevelUp broadcast carrying the target level and
                    // experience stored for it in the combat data.
                    foreach (var r in Singleton<DataCenter>.Ins.m_PlayerData.choosedRole)
                    {
                        ActorData actorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[r.heroID];
                        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_LevelUp, r.heroID, actorData._TargetLevel, actorData._TargetExp);
                    }
                    break;
                }
            case LevelMode.Arcade:
                {
                    // In arcade mode the reward score is the configured DungeonScoreBase value,
                    // not the kill count.
                    _RewardValue = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonScoreBase").Value;
                        
                    _RewardItems = Singleton<ArcadeMG>.Ins._ArcadeRewardItems.list;
                    _ScoreLabelStr = Localization.Localize("Dungeon_Text_001");
                    break;
                }
            case LevelMode.StrengthenStone:
            case LevelMode.Gem:
                {
                    _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                    break;
                }
            case LevelMode.Yuanzheng:
                {
                    _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                    break;
                }
            case LevelMode.FriendChallange:
                {
                    _RewardItems = Singleton<DataCenter>.Ins.m_CombatData.rewardItem;
                    break;
                }
        }

    }

    void OnClick()
    {
        if (LevelMG.Ins != null)
        {
            if (_IsValueAnimFinished && _IsRewardItemAnimFinished)
            {
                LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel);
            }
        }
        else
        {
            if (_IsValueAnimFinished && _IsRewardItemAnimFinished)
            {
                Destroy(gameObject);
            }
        }
    }

    IEnumerator AddRewardItems()
    {
        // The centering script gets the final item count before any slot is added.
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().m_TotalItems = _RewardItems.Count;
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().enabled = true;

        foreach (ItemData_Response itemData in _RewardItems)
        {
            // The wait comes before each slot, so four items take about 1.2 seconds to appear.
            yield return new WaitForSeconds(0.3f);
            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild(RweardItemsRoot, prefabItem);
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(itemData.templateidx, true, new Vector3(), itemData.itemnum);
            UIGrid g = RweardItemsRoot.GetComponent<UIGrid>();
            // Repositioning after each addition re-lays the grid as it grows.
            g.Reposition();
        }
        // Set only after the last slot is added, so clicks made earlier are ignored.
        _IsRewardItemAnimFinished = true;
    }

    void OnDamageValueAnimComplited(TweenEvent p_callbackData)
    {
        _IsValueAnimFinished = true;
    }
}
