using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 角色便捷函数集
/// </summary>
public static partial class ActorUtility
{
    /// <summary>
    /// 传递动作时，对于动作队列的处理方式
    /// </summary>
    private static Dictionary<string, Actor_Cmd_Carray_On_Type> m_CarryOnNameMap = null;

    /// <summary>
    /// 初始化
    /// </summary>
    private static void Init()
    {
        m_CarryOnNameMap = new Dictionary<string, Actor_Cmd_Carray_On_Type>();

        m_CarryOnNameMap.Add("Ignor", Actor_Cmd_Carray_On_Type.Ignor);
        m_CarryOnNameMap.Add("Stop_Current", Actor_Cmd_Carray_On_Type.Stop_Current);
        m_CarryOnNameMap.Add("Stop_Current_Clean_All", Actor_Cmd_Carray_On_Type.Stop_Current_Clean_All);
        m_CarryOnNameMap.Add("Push_Front", Actor_Cmd_Carray_On_Type.Push_Front);
        m_CarryOnNameMap.Add("Push_Front_Clear_All", Actor_Cmd_Carray_On_Type.Push_Front_Clear_All);
        m_CarryOnNameMap.Add("Push_Back", Actor_Cmd_Carray_On_Type.Push_Back);
        m_CarryOnNameMap.Add("Clean_Current", Actor_Cmd_Carray_On_Type.Clean_Current);

    }

    /// <summary>
    /// 中断判定
    /// </summary>
    /// <param name="_Current"></param>
    /// <param name="_Input"></param>
    static public Actor_Cmd_Carray_On_Type GetResult(CombatEvent _Current, CombatEvent _Input)
    {
        //该项仅用于客户端表现，最前面是操作，操作无条件中断
        if ((int)_Current < 16 ||
            (int)_Current >= 32)
        {
            return Actor_Cmd_Carray_On_Type.Stop_Current;
        }

        if (m_CarryOnNameMap == null)
            Init();

        //由于事件都是代码中的字符串，策划策划软修改，故需要进行转换
        string CurrentName = _Current.ToString();
        string InputName = _Input.ToString();

        Dictionary<int, ActionEventFormulaConfig> Config = Singleton<ConfigMG>.Ins.m_ActionEventFormulaTable.GetConfig();

        foreach (KeyValuePair<int, ActionEventFormulaConfig> pair in Config)
        {
            ActionEventFormulaConfig ConfigItem = pair.Value;

            if (ConfigItem.InputEvent == InputName && ConfigItem.CurrentEvent == CurrentName)
                return m_CarryOnNameMap[ConfigItem.PlayStyle];
        }

        return Actor_Cmd_Carray_On_Type.Stop_Current;
    }

    /// <summary>
    /// 对Z值进行修正
    /// </summary>
    /// <param name="vPos"></param>
    /// <param name="iuid"></param>
    static public Vector3 AdjustZValue(Vector3 vPos, int iuid = 0)
    {
        Vector3 vTragetPos = vPos;
        AdjustZValue(ref vTragetPos, iuid);

        return vTragetPos;
    }

    /// <summary>
    /// 对Z值进行修正：z follows y, so an actor lower on the screen is nearer the camera (small z is
    /// near); the uid's last three digits part actors on the same line by under one unit, so a hero whose uid is
    /// its template id (100100001) is not sent far into the depth.
    /// </summary>
    static public void AdjustZValue(ref Vector3 vPos, int iuid = 0)
    {
        vPos.z = vPos.y + iuid % 1000 * 0.001f;
    }

    #region 待使用函数
    /// <summary>
    /// 对层级进行调整，由于原有资源包含层次需要进行调整
    /// </summary>
    /// <param name="_EffectObj"></param>
    /// <param name="_ActorObject"></param>
    /// <param name="IsBeforeActor"></param>
    static public void AdjustEffectPos(GameObject _EffectObj, GameObject _ActorObject, int IsBeforeActor = 1)
    {
        // A value of 2 means no sorting adjustment.
        if (IsBeforeActor == 2)
        {
            return;
        }
        Transform[] rGOTran = _EffectObj.GetComponentsInChildren<Transform>();
        foreach (Transform tran in rGOTran)
        {
            // Adds a component to every child transform; calling this again on the same effect
            // adds more.
            SetSortingLayer rsetor = tran.gameObject.AddComponent<SetSortingLayer>();
            rsetor.watchingGO = _ActorObject;
            rsetor.depthOff = IsBeforeActor;
        }
    }

    #endregion

    #region 是否角色相关接口
    /// <summary>
    /// Actor是否存在
    /// </summary>
    /// <param name="iID"></param>
    static public bool IsActorExist(int iID)
    {
        if (Singleton<DataCenter>.Ins.m_CombatData == null)
            return false;

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas == null)
            return false;

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(iID))
            return true;

        return false;
    }


    /// <summary>
    /// Actor的表现体是否存在
    /// </summary>
    /// <param name="iID"></param>
    static public bool IsActorObjectExist(int iID)
    {
        if (!IsActorExist(iID))
            return false;

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iID]._Transform == null)
            return false;

        return true;
    }

    /// <summary>
    /// Actor是活着的
    /// </summary>
    /// <param name="iID"></param>
    static public bool IsActorAlive(int iID)
    {
        if (!IsActorExist(iID))
            return false;

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iID]._Transform == null)
            return false;

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iID]._State.IsState(ActorStateType.Dead))
            return false;

        return true;
    }

    /// <summary>
    /// 是否是自身友伤
    /// </summary>
    static public int IsSameTeamActor(int iMyID, int iCompareID)
    {
        int iTeam = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iMyID]._Team;
        int iCompareTeam = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iCompareID]._Team;
        ActorMark ActorType = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iCompareID]._Mark;

        if (!ActorType.IsActor())
            return -1;

        if (iTeam == iCompareTeam)
            return 1;

        return 0;
    }

    #endregion

}
