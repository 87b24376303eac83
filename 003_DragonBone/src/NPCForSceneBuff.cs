/*
 * A scene buff actor that destroys itself after a set lifetime counted in frame time; a lifetime
 * of zero or less means no limit.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// 副本中玩家实例
/// 非智能，使用脚本控制行为
/// </summary>
public class NPCForSceneBuff : ActorCanBeBuff
{
    private float m_fExist;
    private float m_fRecord;
    /// <summary>
    /// 构造方法
    /// 注意创建此类的时候，要在datacenter中添加数据记录
    /// </summary>
    /// <param name="_iID"></param>
    public NPCForSceneBuff(int _iID, float _fExist)
    {
        _iUID = _iID;
        m_fExist = _fExist;
        // The dictionary lookup throws if no combat data was added for this id beforehand.
        _ActorDataRef = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iID];
    }
    /// <summary>
    /// 更新
    /// </summary>
    override public void Update()
    {
        if (m_fExist > 0.0f)
        {
            if (m_fRecord >= m_fExist)
            {
                // Until the actor is removed, each later Update resends the destroy event and
                // skips the base update.
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy, _iUID, null, null);
                return;
            }
            m_fRecord += Time.deltaTime;
        }
        base.Update();
    }
}
