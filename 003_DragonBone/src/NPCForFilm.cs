/*
 * A movable actor that only records its unique id; the base class supplies all behaviour.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// 副本中玩家实例
/// 非智能，使用脚本控制行为
/// </summary>
public class NPCForFilm : ActorCanMoveInTime
{
    /// <summary>
    /// 构造方法
    /// 注意创建此类的时候，要在datacenter中添加数据记录
    /// </summary>
    /// <param name="_iID"></param>
    public NPCForFilm(int _iID)
    {
        _iUID = _iID;
    }
}
