/*
 * Spawns effect prefabs at world positions and removes them once their lifetime is over. Each
 * PlayEffect call loads the prefab through the asset bundle loader and instantiates it. It then
 * records the instance with a start and an end time in m_EffectGos. Every frame, Update destroys
 * and drops each entry whose end time has passed. Ins is set in Start, so it is null until this
 * component's Start has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡特效管理
/// </summary>
public class LevelEffectManager : MonoBehaviour
{
    #region Singleton

    /// <summary>
    /// Assigned only in Start; if a second instance runs Start, it replaces the first as Ins.
    /// </summary>
    private static LevelEffectManager instance;

    public static LevelEffectManager Ins
    {
        get
        {
            return instance;
        }
    }

    #endregion Singleton

    /// <summary>
    /// One record per spawned effect. Update compares fEndTime against Time.time to decide when to
    /// destroy go.
    /// </summary>
    public class LevelEffectGo
    {
        public GameObject go;
        //位移量
        public Vector3 vVelocity;
        //开始时间
        public float fStartTime;
        //结束时间
        public float fEndTime;
    }

    /// <summary>
    /// 特效对象
    /// </summary>
    private List<LevelEffectGo> m_EffectGos = new List<LevelEffectGo>();

    // Use this for initialization
    void Start()
    {
        instance = this;
    }


    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="_ID">StoryEffect表中 特效ID</param>
    /// <param name="vPosition"></param>
    public void PlayEffect(int _ID, Vector3 vPosition)
    {
        StoryEffectConfig _Config = Singleton<ConfigMG>.Ins.m_StoryEffectTable.GetConfigByKey(_ID);
        // An ID missing from the StoryEffect table plays nothing and logs nothing.
        if (_Config == null)
            return;

        // Table-driven effects always get a 60 second lifetime.
        PlayEffect(_Config.EffectName, vPosition, 60);
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effectName"></param>
    /// <param name="vPosition"></param>
    /// <param name="fLifeCycle"></param>
    public void PlayEffect(string effectName, Vector3 vPosition, float fLifeCycle)
    {
        UnityEngine.Object obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + effectName);

        // A failed load logs an error and returns before anything is added to the list.
        if (null == obj)
        {
            DebugEx.Error("Error Create effect " + effectName);
            return;
        }

        LevelEffectGo Effect = new LevelEffectGo();
        Effect.go = GameObject.Instantiate(obj) as GameObject;
        Effect.go.transform.position = vPosition;
        Effect.fStartTime = Time.time;

        // A zero lifetime falls back to 60 seconds. For example, a call at Time.time 12 with 0
        // gives an end time of 72.
        if (fLifeCycle == 0)
        {
            fLifeCycle = 60;
        }

        Effect.fEndTime = Effect.fStartTime + fLifeCycle;

        this.m_EffectGos.Add(Effect);

        return;
    }

    // Update is called once per frame
    void Update()
    {
        // Iterating backwards keeps RemoveAt from shifting entries that have not been visited yet.
        for (int i = m_EffectGos.Count - 1; i >= 0; i--)
        {
            // The comparison is strict, so an effect ending at 72 survives the frame where
            // Time.time is exactly 72.
            if (m_EffectGos[i].fEndTime < Time.time)
            {
                GameObject.DestroyImmediate(m_EffectGos[i].go);
                m_EffectGos.RemoveAt(i);
            }
        }

    }

}
