/*
 * Picks scale rates for UI and actors from the resolution config table, keyed by the current
 * screen size, and falls back to 100 percent when no row matches. Each getter runs Init once and
 * returns the stored rate divided by 100.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 自适应分辨率类
/// </summary>
public class SuitResolution : Singleton<SuitResolution>
{
    bool m_IsInit;
    SuitResolutionConfig m_Config;

    /// <summary>
    /// Runs only once, so later screen size changes are not picked up.
    /// </summary>
    void Init()
    {
        if (m_IsInit == true)
        {
            return;
        }
        
        // Packs width and height into one key, e.g. 1920x1080 gives 19201080; keys stay unique
        // while height is below 10000.
        int currentResolution = Screen.width * 10000 + Screen.height;

        Dictionary<int, SuitResolutionConfig> dictSuitResolution = ConfigMG.Ins.m_SuitResolutionTable.GetConfig();

        if (dictSuitResolution.ContainsKey(currentResolution))
        {
            m_Config = dictSuitResolution[currentResolution];
        }
        else
        {
            // With no row for this size, all four rates are 100, so every getter returns 1.0.
            m_Config = new SuitResolutionConfig();
            m_Config.Resolution = currentResolution;
            m_Config.UIXRate = 100;
            m_Config.UIYRate = 100;
            m_Config.ActorXRate = 100;
            m_Config.ActorYRate = 100;
        }

        m_IsInit = true;
    }

    /// <summary>
    /// 获取人物,特效等相关的缩放X比率,因为配置表中保存的比率为配置表数值除以100,所以范围默认为0以上,100倍
    /// </summary>
    public float GetActorXRate()
    {
        Init();
        // e.g. a stored 150 returns 1.5.
        return (float)m_Config.ActorXRate / 100.0f;
    }

    /// <summary>
    /// 获取人物,特效等相关的缩放Y比率
    /// </summary>
    public float GetActorYRate()
    {
        Init();
        return (float)m_Config.ActorYRate / 100.0f;
    }

    /// <summary>
    /// 获取界面相关的单位缩放比
    /// </summary>
    public float GetUIXRate()
    {
        Init();
        return (float)m_Config.UIXRate / 100.0f;
    }

    /// <summary>
    /// 获取界面相关的单位缩放比
    /// </summary>
    public float GetUIYRate()
    {
        Init();
        return (float)m_Config.UIYRate / 100.0f;
    }
}
