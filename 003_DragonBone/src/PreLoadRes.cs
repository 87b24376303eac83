/*
 * Chooses and drives the level preload implementation. PreLoad resets s_PreLoad and creates a
 * GameObject named "PreLoad". It attaches WorldBossLevelPreLoad for Arcade and WorldBoss modes and
 * NormalLevelPreLoad otherwise, then starts that component's PreLoad coroutine by name. SilentLoad
 * starts SilentLoad on the same stored component, so PreLoad must be called first.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 用于管理预读资源
/// </summary>
public class PreLoadRes : BaseMonoMG<PreLoadRes>
{
    /// <summary>
    /// 预加载实现实现
    /// </summary>
    private NormalLevelPreLoad m_PreLoadImpl;

    /// <summary>
    /// 资源是否预先加载完毕
    /// </summary>
    public static bool s_PreLoad = false;


    void Start()
    {
        GameObject.DontDestroyOnLoad(this);
    }


    /// <summary>
    /// 设置预加载实现
    /// </summary>
    void SetImpl()
    {
        // Waiting code sees false until the new run finishes and sets the flag again.
        s_PreLoad = false;
        GameObject _go = new GameObject("PreLoad");
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            //跨服，世界boss类型
            case LevelMode.Arcade:
            // Arcade falls through to share the WorldBoss implementation.
            case LevelMode.WorldBoss:
                m_PreLoadImpl = _go.AddComponent<WorldBossLevelPreLoad>();
                break;
            default:
                m_PreLoadImpl = _go.AddComponent<NormalLevelPreLoad>() as NormalLevelPreLoad;
                break;
        }
    }

    /// <summary>
    /// 资源预加载
    /// </summary>
    public void PreLoad()
    {
        SetImpl();
        // The coroutine runs on the new component, not on this manager.
        m_PreLoadImpl.StartCoroutine("PreLoad");

    }

    /// <summary>
    /// 默默及时预加载(用于清内存后重新预加载时用)
    /// </summary>
    public void SilentLoad()
    {
        m_PreLoadImpl.StartCoroutine("SilentLoad"); //立即执行，因为进入关卡后随时可能产生怪物，过程中会进行资源加载；
    }

}


/// <summary>
/// 世界boss预加载实现
/// </summary>
public class WorldBossLevelPreLoad : NormalLevelPreLoad
{

    void Start()
    {
        GameObject.DontDestroyOnLoad(this);
    }

    public override IEnumerator SilentLoad()
    {

        //加载本方武将
        foreach (Cmd.Hero_Response _Response in Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list)
        {
            // Every hero in the role list is loaded, in addition to what base loading covers.
            LoadPlayer(_Response.herotid);
            yield return null;
        }

        // Stepping the base enumerator by hand and re-yielding its Current keeps its one-frame
        // steps inside this coroutine. The base sequence then destroys the GameObject.
        IEnumerator _Base = base.SilentLoad();
        while (_Base.MoveNext())
            yield return _Base.Current;
        yield return null;
    }
}
