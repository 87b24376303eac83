/*
 * Declares what a level controller must provide: showing the level list, freeing memory, resetting
 * one level's stored data, syncing with the server, and star-reward queries that return results
 * through callback arguments.
 */
using UnityEngine;

public interface ILevelControl
{
    void ShowLevelPanel();//显示level 列表
    void Dispose(); //释放内存
    /* 删除一个Level存储的内存资源 */
    void ResetOneLevel(int levelid, System.Action<bool> deleReset);
    /* 和服务器进行同步 */
    void synchronizeWithServer();

    /* 得到领取星级奖励回调 */
    GetStarRewardDataCallBack getStarRewardDataCallBack();
    /* 得到某一层的星级奖励数据列表 */
    void GetFloorStarRewardData(System.Collections.Generic.List<int> floorIdList, GetStarRewardDataCallBack callback);
    void GetFloorStarRewardData(int floorId, GetStarRewardDataCallBack callback);
    /// <summary>
    /// Reward outcomes arrive through the callback argument, not a return value.
    /// </summary>
    void GetFloorStarRewardResult(int floorId, int rewardIdx, GetStarRewardResultCallBack callback);
}
