/*
 * Panel showing a tower floor's star total and its eight star-reward slots. SetData splits the
 * floor's sub-level list and adds up the stored ranks to fill the progress bar and count. It then
 * asks the level control which of the floor's rewards are claimed. The reply creates the eight
 * slots and gives each one the star count and its claimed flag. Start posts an enable event and
 * fills the labels, OnDestroy posts the matching disable event, and a click closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;


public class LevelFloorRewardPanelLogic : MonoBehaviour
{

    public GameObject GridLayer;

    public UISlider StarProgress;
    public UILabel StarPreLabel, StarCountLabel, TitleLabel, DescLabel;


    private int _CurStarsCount;
    private int _StarMaxCount;
    private int _FloorId;


    #region - Unity Callback -

    void
    // Use this for initialization
    Start()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.LevelReward, EventHandleType.Immediately, EventHandleType.InUpdate);
    

		// The title reads the tower name through _FloorId, so SetData must run before Start for
		// the title to match the floor.
		setPanelLabel ();
    }

    void OnClick()
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }

    void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.LevelReward, null, EventHandleType.InUpdate);
    }

    #endregion


    #region - Public -
    //set floorid
    public void SetData(int floorConfigId)
    {
        string[] levelIds = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorConfigId).TowerSubLevel.Split(',');
        // Each listed sub-level can give at most 9 stars, so four ids give a maximum of 36.
        _StarMaxCount = levelIds.Length * 9;
        _FloorId = floorConfigId;

        // For each id, the ranks stored under the id itself, under id+1000 and under id+2000 are
        // added up. Entries that are absent add nothing.
        foreach (var item in levelIds)
        {
            if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(item)))
                _CurStarsCount += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(item)].Rank;

            if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(item)+1000))
                _CurStarsCount += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(item)+1000].Rank;
            
            if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(int.Parse(item)+2000))
                _CurStarsCount += Singleton<DataCenter>.Ins.m_LevelData.levelInfos[int.Parse(item) + 2000].Rank;
        }

        StarProgress.sliderValue = (float)_CurStarsCount / (float)_StarMaxCount;
        StarCountLabel.text = _CurStarsCount + "/" + _StarMaxCount;

        Singleton<GlobalMG>.Ins.m_LevelControl.GetFloorStarRewardData(floorConfigId,OnReturnStarRewardData);
    }
    private void setPanelLabel()
    {
        StarPreLabel.text = Localization.Localize("Level_chest_001")+":";
        TitleLabel.text = Localization.Localize(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_FloorId).TowerName);
        DescLabel.text = Localization.instance.Get("Level_chest_002");
    }
    #endregion


    #region - Callback -

    private void OnReturnStarRewardData(List<int> rewardData, int floorIdx)
    {
        // Slots are numbered 1 to 8 here, and a slot counts as claimed when rewardData contains
        // its number.
        int rewardCount = 8;
        GameObject rewardItemPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelFloorStarReward/StarRewardItem") as GameObject;
        for (int i = 0; i < rewardCount; i++)
        {
            GameObject go = NGUITools.AddChild(GridLayer, rewardItemPrefab);
            go.name = "StarRewardItem" + (i + 1);

            go.GetComponent<StarRewardItemLogic>().RewardIndex = i+1;
            go.GetComponent<StarRewardItemLogic>().SetRewardItemData(_FloorId, _CurStarsCount, rewardData.Contains(i + 1));
        }

        // Reposition lays out the newly added children in the grid.
        GridLayer.GetComponent<UIGrid>().Reposition();
    }
    #endregion
}
