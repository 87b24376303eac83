/*
 * Shows the four rank-reward items of one dungeon config. SetRewardConfigId stores the key and
 * looks up that DungeonConfig. It fills AwardSlots 0 to 3 with RankRewardItem1 to 4 and their
 * amounts RankRewardData1 to 4. AwardSlots must hold at least four entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArcadeRewardListContentLogic : MonoBehaviour {

    public List<AwardItemSlot> AwardSlots;
    int _RewardConfigId;

    void UpdateSlots()
    {
        DungeonConfig newData = Singleton<ConfigMG>.Ins.m_DungeonTable.GetConfigByKey(_RewardConfigId);

        AwardSlots[0].SetItemByConfig(newData.RankRewardItem1, false, new Vector3(), newData.RankRewardData1);
        AwardSlots[1].SetItemByConfig(newData.RankRewardItem2, false, new Vector3(), newData.RankRewardData2);
        AwardSlots[2].SetItemByConfig(newData.RankRewardItem3, false, new Vector3(), newData.RankRewardData3);
        AwardSlots[3].SetItemByConfig(newData.RankRewardItem4, false, new Vector3(), newData.RankRewardData4);
    }

    public void SetRewardConfigId(int id)
    {
        _RewardConfigId = id;
        UpdateSlots();
    }
}
