/*
 * One star-reward slot of a tower floor, chosen by RewardIndex. SetRewardItemData reads the
 * floor's reward config, takes this slot's star requirement, item and count, and decides Locked,
 * Available or Rewarded. It then redraws the backgrounds and marks. Clicking an Available slot
 * asks the level control to claim it, and the reply shows the items, marks the slot Rewarded and
 * broadcasts a refresh event. Clicking a slot in any other state opens an info popup for the
 * reward item.
 */
using UnityEngine;

public class LevelFloorRewardItemLogic : MonoBehaviour
{

    public UISprite RewardAvailableMarkSprite;
    public UISprite RewardedMarkSprite;


    public UISprite RewardUnlockedBG;
    public UISprite RewardLockedBG;
    public UISprite RewardedBG;



    public UILabel RewardItemNumlabel;
    public UILabel RewardNeededStarLabel;


    public UITexture RewardItemTexture;


    /// <summary>
    /// Slot number, 1 to 8. The owner must set it before SetRewardItemData, because GetNeededData
    /// reads it to pick the config columns.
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

    }

    /// <summary>
    /// NGUI sends OnClick to the object whose collider was hit. Only an Available slot sends the
    /// claim request; Locked and Rewarded slots show item info instead.
    /// </summary>
    void OnClick()
    {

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

    //渲染面板
    private void RefreshUI()
    {
        RewardNeededStarLabel.text = _StarNeeded.ToString();
        RewardItemNumlabel.text = _ItemNum.ToString();

        // The icon name and atlas both come from the item table entry for _ItemConfigId. If no
        // texture is found, RewardItemTexture keeps what it had.
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ItemConfigId).IconName,
                                                        Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ItemConfigId).IconAtlas);
        if (texture != null)
            texture.setUITexture(RewardItemTexture);

        // Each of the three states enables exactly one background and at most one mark. Any other
        // state value leaves all sprites as they were.
        if (_RewardState == LevelFloorStarRewardState.Locked)
        {
            RewardUnlockedBG.enabled = false;
            RewardLockedBG.enabled = true;
            RewardedBG.enabled = false;
            RewardAvailableMarkSprite.enabled = false;
            RewardedMarkSprite.enabled = false;
        }
        else if (_RewardState == LevelFloorStarRewardState.Available)
        {
            RewardUnlockedBG.enabled = true;
            RewardLockedBG.enabled = false;
            RewardedBG.enabled = false;
            RewardAvailableMarkSprite.enabled = true;
            RewardedMarkSprite.enabled = false;
        }
        else if (_RewardState == LevelFloorStarRewardState.Rewarded)
        {
            RewardUnlockedBG.enabled = false;
            RewardLockedBG.enabled = false;
            RewardedBG.enabled = true;
            RewardAvailableMarkSprite.enabled = false;
            RewardedMarkSprite.enabled = true;
        }
    }

    //获取数据
    private void GetNeededData()
    {
        // Each index maps to its numbered trio of columns in the reward config; RewardIndex 3
        // reads LevelStarNum3, LevelStarReward3 and RewardNum3.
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
            // An index outside 1 to 8 zeroes all three values. With zero stars needed,
            // SetRewardItemData then treats the slot as Available unless it is already rewarded.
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
    /// RewardIndex must be set first. The floor config gives LevelRewardID, which keys the reward
    /// config that GetNeededData reads.
    /// </summary>
    public void SetRewardItemData(int floorConfigId, int curStar, bool isRewarded)
    {
        _FloorConfigId = floorConfigId;
        _LevelFloorRewardID = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorConfigId).LevelRewardID;
        _LevelRewardConfig = Singleton<ConfigMG>.Ins.m_LevelRewardTable.GetConfigByKey(_LevelFloorRewardID);
        GetNeededData();

        // The claimed flag wins over the star check. Otherwise the slot is Available once the
        // stars reach the requirement: with 6 needed, a curStar of 6 gives Available and a curStar
        // of 5 gives Locked.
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
    /// Claim reply: shows the awarded items, switches this slot to Rewarded so further clicks only
    /// open info, and broadcasts Level_Refresh_Star_Reward_Btn.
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
