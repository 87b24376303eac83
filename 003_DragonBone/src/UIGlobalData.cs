/*
 * Shared static settings for hero star display: the maximum star count and the star sizes on two
 * panels.
 */
using UnityEngine;

public class UIGlobalData
{
    // 最多的星级数量
    public static int ms_iHeroStarMaxNum = 9;

    // 英雄人物属性面板五角星大小
    public static float ms_fHeroAttributeInfoPanelStarSize = 36f;

    // 人物列表中五角星大小
    public static float ms_fHeroPanelIconStarSize = 16f;
}
