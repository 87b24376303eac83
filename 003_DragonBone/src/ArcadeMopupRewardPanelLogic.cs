/*
 * Shows reward items from a mop-up reply in rows of five. SetRewardItem must be called first: it
 * creates one row per five items and starts a coroutine. The coroutine adds one item slot every
 * 0.1 seconds, filling the rows in order. Clicking the panel closes it only after the last slot is
 * placed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ArcadeMopupRewardPanelLogic : MonoBehaviour
{
    public UIGrid RewardItemsGridRoot;
    public UILabel TitleLabel;

    private Cmd.ItemList_Response _rewardItems;    // 收到服务器包返回
    private bool _isFinishReward = false;
    private List<GameObject> _rewardListItem = new List<GameObject>();

    public void Awake()
    {
        TitleLabel.text = Localization.Localize("prefabs_05_01");
    }

    public void SetRewardItem(Cmd.ItemList_Response rewardItems)
    {
        _rewardItems = rewardItems;

        // 计算行列数
        int rowCountSum = Mathf.CeilToInt(_rewardItems.list.Count / (float)5);

        for (int rowCount = 0; rowCount < rowCountSum; rowCount++)
        {
            GameObject resRewardListItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Arcade/ArcadeRewardListItem", typeof(GameObject)) as GameObject;
            GameObject tempGridChildItem = NGUITools.AddChild(RewardItemsGridRoot.gameObject, resRewardListItem, true);
            tempGridChildItem.name += rowCount.ToString();
            _rewardListItem.Add(tempGridChildItem);
        }

        RewardItemsGridRoot.Reposition();

        StartCoroutine(_AddRewardItems());
    }

    private IEnumerator _AddRewardItems()
    {
        int rowCount = 0;
        int colCount = 0;

        foreach(Cmd.ItemData_Response item in _rewardItems.list)
        {
            yield return new WaitForSeconds(0.1f);

            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;

            // rowCount and colCount walk the rows made in SetRewardItem: item 6 lands in row 1,
            // column 0.
            GameObject go = NGUITools.AddChild(_rewardListItem[rowCount], prefabItem, true);
            go.AddComponent<UIDragPanelContents>();
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(item.templateidx, true, new Vector3(), item.itemnum);

            // Each row lays itself out again after every added slot, so items appear in place one
            // at a time.
            _rewardListItem[rowCount].GetComponent<UIGrid>().Reposition();
            colCount++;
            if (colCount >= 5)
            {
                rowCount++;
                colCount = 0;
            }
        }

        _isFinishReward = true;
    }

    private void OnClick()
    {
        // Clicks before every slot is placed are ignored.
        if (!_isFinishReward)
        {
            return;
        }
        UiFactory.Ins.UnshowUI(this.gameObject);
    }
}
