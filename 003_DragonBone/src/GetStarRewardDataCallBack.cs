using System.Collections.Generic;

/// <summary>
/// 获取星数奖励列表数据
/// </summary>
/// <param name="starRewardData">Cmd.FloorAwardData长度为3的数组</param>
public delegate void GetStarRewardDataCallBack(List<int> starRewardData, int floorId);
