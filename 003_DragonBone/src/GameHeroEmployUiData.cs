/*
 * Builds the display data for the hero hire screen: one HeroInfoUIData per hero class, filled from
 * the actor config table and localized text. Initialize creates a fresh list each time, so calling
 * it again replaces earlier entries rather than adding to them.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class HeroInfoUIData
{
    public HeroType   heroType;
    public string     Name;
    public string     ImageAtlas;
    public string     InsetAtlas;
    public string     Describe;
    public string     ImageIcon; //头像图片名
    public string     Inset;     //半身像名
}

//英雄雇佣
public class GameHeroEmployUiData
{
    /// <summary>
    /// 英雄雇佣界面所需数据
    /// </summary>
    public List<HeroInfoUIData> mHeroInfoUIDataList;
    public int selectHero;

    /// <summary>
    /// 英雄职业枚举
    /// </summary>
    private HeroType[] mHeroTypes = new HeroType[4];
    #region public function method
    /// <summary>
    /// 初始化雇佣界面，首先进入雇佣界面获取数据
    /// </summary>
    public void Initialize()
    {
        mHeroInfoUIDataList = new List<HeroInfoUIData>();
        mHeroTypes[0]       = HeroType.ZS;
        mHeroTypes[1]       = HeroType.FS;
        mHeroTypes[2]       = HeroType.GJS;
        mHeroTypes[3]       = HeroType.MS;
        // Fills entries in the fixed order ZS, FS, GJS, MS, so list indexes 0 to 3 match
        // mHeroTypes; the config key is the enum's int value.
        for (int i = 0; i < 4; i++)
        {
            HeroInfoUIData _heroInfoUIData = new HeroInfoUIData();
            ActorCommonConfig actorCommonConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey((int)mHeroTypes[i]);
            // Name and Describe hold config keys that are resolved through Localization, while the
            // atlas and image names are copied as they are.
            _heroInfoUIData.Name = Localization.instance.Get(actorCommonConfig.Name);
            _heroInfoUIData.ImageAtlas = actorCommonConfig.ImageAtlas;
            _heroInfoUIData.InsetAtlas = actorCommonConfig.InsetAtlas;
            _heroInfoUIData.Describe = Localization.instance.Get(actorCommonConfig.Describe);
            _heroInfoUIData.ImageIcon = actorCommonConfig.ImageIcon;
            _heroInfoUIData.Inset = actorCommonConfig.Inset;
            _heroInfoUIData.heroType = mHeroTypes[i];
            mHeroInfoUIDataList.Add(_heroInfoUIData);
        }
    }

    #endregion
}
