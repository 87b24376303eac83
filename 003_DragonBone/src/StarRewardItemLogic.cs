/*
 * One of the eight star-reward slots that the floor reward panel builds, with the same state rules
 * as the sprite-based slot. SetRewardItemData takes this slot's requirement and item from the
 * floor's reward config and sets Locked, Available or Rewarded. Here the reward is drawn through
 * an item icon component, three marker nodes and a status label. Start prepares the claimed-mark
 * textures and turns off the item's collider. A click claims an Available reward through the level
 * control; in any other state it opens item info.
 */
using UnityEngine;

public class StarRewardItemLogic : MonoBehaviour
{
    public GameObject Item;

    public UISprite Bg;

    public GameObject HasRewardMarkNode;
    public GameObject CanRewardMarkNode;
    public GameObject StarNode;

    public UILabel StarCountsLabel;
    public UILabel RewardStateLabel;

    /// <summary>
    /// Set by the panel before SetRewardItemData; it selects which numbered config columns
    /// GetNeededData reads.
    /// </summary>
    public int RewardIndex;

    private int _FloorConfigId;
    private int _LevelFloorRewardID;


    private LevelFloorStarRewardState _RewardState;
    private LevelRewardConfig _LevelRewardConfig;


    private int _StarNeeded;
    private int _ItemConfigId;
    private int _ItemNum;
    #region - Unity Callback -

    void
    // Use this for initialization
    Start()
    {
        // This touches only the mark textures and a collider, so it does not change the state that
        // RefreshUI drew.
        setHasRewardMark();
        // With the inner item's collider turned off, the item itself no longer receives NGUI touch
        // events.
        Item.GetComponent<BoxCollider>().enabled = false;
    }

    void OnClick()
    {

        // Only an Available slot sends the claim request; Locked and Rewarded slots show the
        // static item info popup.
        if (_RewardState == LevelFloorStarRewardState.Available)
        {
            Singleton<GlobalMG>.Ins.m_LevelControl.GetFloorStarRewardResult(_FloorConfigId, RewardIndex, OnReturnStarRewardResult);
        }
        else
        {

            GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
            ItemStaticInfoScript isc= go.GetComponent<ItemStaticInfoScript>();
            
            go.GetComponent<ItemStaticInfoScript>().SetItemInfo(_ItemConfigId,1);
            isc.SetPosition(new Vector3(0, 0, 0));
        }
    }

    #endregion
    
    #region - Private -
        private void setHasRewardMark()
        {
            // Mark1 and Mark2 must exist as children of HasRewardMarkNode. Otherwise FindChild
            // returns null and the GetComponent call on it throws.
            UITexture frame = HasRewardMarkNode.transform.FindChild("Mark1").GetComponent<UITexture>();
            UITexture fringe = HasRewardMarkNode.transform.FindChild("Mark2").GetComponent<UITexture>();

            TexTexture tt1 = Singleton<TextureAtlasMG>.Ins.getTextureByName("slot_00", "IconAtlas");
            TexTexture tt2 = Singleton<TextureAtlasMG>.Ins.getTextureByName("shade_16", "IconAtlas");
            if (tt1 != null) tt1.setUITexture(frame);
            if (tt2 != null) tt2.setUITexture(fringe);

            // Depth 5 is above depth 4, so the second mark is drawn over the first.
            frame.depth = 4;
            fringe.depth = 5;
        }


        //渲染面板
        private void RefreshUI()
        {
            // setIconState receives the item table entry and the count, and itemLogic draws the
            // icon.
            var itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ItemConfigId);
            Item.GetComponent<itemLogic>().setIconState(itemConfig,_ItemNum);
            
            StarCountsLabel.text = _StarNeeded.ToString();


            // Locked shows the star node with the required count and a blank status. Available and
            // Rewarded hide the stars and show a localized status with the can-claim or claimed
            // mark node.
            if (_RewardState == LevelFloorStarRewardState.Locked)
            {
                HasRewardMarkNode.SetActive(false);
                CanRewardMarkNode.SetActive(false);
                StarNode.SetActive(true);
                RewardStateLabel.text = string.Empty;
            }
            else if (_RewardState == LevelFloorStarRewardState.Available)
            {

                HasRewardMarkNode.SetActive(false);
                CanRewardMarkNode.SetActive(true);
                StarNode.SetActive(false);
                RewardStateLabel.text = Localization.instance.Get("Reward_001");
            }
            else if (_RewardState == LevelFloorStarRewardState.Rewarded)
            {

                HasRewardMarkNode.SetActive(true);
                CanRewardMarkNode.SetActive(false);
                StarNode.SetActive(false);
                RewardStateLabel.text = Localization.instance.Get("Reward_002");
            }
        }

        //获取数据
        private void GetNeededData()
        {
            // Index 2 reads LevelStarNum2, LevelStarReward2 and RewardNum2, and the other indexes
            // follow the same pattern. An index outside 1 to 8 zeroes all three values, which
            // later counts as needing no stars.
            switch (RewardIndex)
            {
                case 1:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum1;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward1;
                    _ItemNum = _LevelRewardConfig.RewardNum1;
                    break;
                case 2:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum2;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward2;
                    _ItemNum = _LevelRewardConfig.RewardNum2;
                    break;
                case 3:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum3;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward3;
                    _ItemNum = _LevelRewardConfig.RewardNum3;
                    break;
                case 4:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum4;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward4;
                    _ItemNum = _LevelRewardConfig.RewardNum4;
                    break;
                case 5:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum5;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward5;
                    _ItemNum = _LevelRewardConfig.RewardNum5;
                    break;
                case 6:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum6;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward6;
                    _ItemNum = _LevelRewardConfig.RewardNum6;
                    break;
                case 7:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum7;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward7;
                    _ItemNum = _LevelRewardConfig.RewardNum7;
                    break;
                case 8:
                    _StarNeeded = _LevelRewardConfig.LevelStarNum8;
                    _ItemConfigId = _LevelRewardConfig.LevelStarReward8;
                    _ItemNum = _LevelRewardConfig.RewardNum8;
                    break;
                default:
                    _StarNeeded = 0;
                    _ItemConfigId = 0;
                    _ItemNum = 0;
                    break;
            }
        }

    #endregion
    
    #region - 接口 -

        /// <summary>
        /// The floor config gives LevelRewardID, which keys the reward config. The claimed flag
        /// wins over the star check. Otherwise the slot is Available when the stars needed are at
        /// or below curStar: needing 9 and having 12 gives Available.
        /// </summary>
        public void SetRewardItemData(int floorConfigId, int curStar, bool isRewarded)
        {
            _FloorConfigId = floorConfigId;
            _LevelFloorRewardID = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorConfigId).LevelRewardID;
            _LevelRewardConfig = Singleton<ConfigMG>.Ins.m_LevelRewardTable.GetConfigByKey(_LevelFloorRewardID);
            GetNeededData();

            if (isRewarded)
            {
                _RewardState = LevelFloorStarRewardState.Rewarded;
            }
            else if (_StarNeeded <= curStar)
            {
                _RewardState = LevelFloorStarRewardState.Available;
            }
            else
            {
                _RewardState = LevelFloorStarRewardState.Locked;
            }
            RefreshUI();
        }


        /// <summary>
        /// Claim reply: shows the awarded items, switches this slot to Rewarded and redraws it,
        /// then broadcasts Level_Refresh_Star_Reward_Btn to any listeners.
        /// </summary>
        private void OnReturnStarRewardResult(Cmd.ItemList_Response rewardItems)
        {
            Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(rewardItems);
            _RewardState = LevelFloorStarRewardState.Rewarded;
            RefreshUI();

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Level_Refresh_Star_Reward_Btn);
        }

    #endregion

}
