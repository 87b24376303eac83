/*
 * Fills the ten level slots of one page from the level table and hides any slot whose level id has
 * no config row. Each visible slot gets its localized name, the icon of the level's first monster,
 * and a pass or lock marker. The marker comes from comparing the slot's id with the player's
 * templateidx.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArcadeLevelListNodeLogic : MonoBehaviour
{
    /// <summary>
    /// Page number, set by the grid view. Slot ids on this page start at 130004000 + LevelNodeIndex
    /// * 10 + 1.
    /// </summary>
    public int LevelNodeIndex;

    public List<ArcadeLevelNodeItemLogic> levelItemList = new List<ArcadeLevelNodeItemLogic>();

    public void RefreshUI()
    {
        // 此处10指每个list列表里的总数
        for(int index = 0; index < 10; index++)
        {
            // Example: page 2, slot 3 gives 130004000 + 20 + 3 + 1 = 130004024.
            int linkLevelId = 130004000 + LevelNodeIndex * 10 + index + 1;
            // 关卡不存在则隐藏
            if ( !Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().ContainsKey(linkLevelId) )
            {
                levelItemList[index].gameObject.SetActive(false);
                continue;
            }
            LevelConfig levelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(linkLevelId);
            levelItemList[index].LevelNameLabel.text = string.Format(Localization.Localize(levelConfig.LevelName), levelConfig.LevelLevel);
            // The content row is keyed by the level id plus 400000. Its Monster1 picks the actor
            // whose icon is shown.
            LevelContentConfig levelContentConfig = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(linkLevelId + 400000);
            ActorCommonConfig actorCommonConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(levelContentConfig.Monster1);
            TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(actorCommonConfig.ImageIcon, actorCommonConfig.ImageAtlas, null);

            // 更新关卡信息
            levelItemList[index].PassNode.SetActive(false);
            levelItemList[index].LockNode.SetActive(false);
            if (texTexture != null)
            {
                texTexture.setUITexture(levelItemList[index].LevelTexture);
            }
            // 加载关卡状态
            if (linkLevelId < Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            {
                levelItemList[index].PassNode.SetActive(true);
                continue;
            }
            // Ids above templateidx are locked. The id equal to templateidx leaves both markers
            // off, because both were reset above.
            if (linkLevelId > Singleton<ArcadeMG>.Ins._ArcadeData.templateidx)
            {
                levelItemList[index].LockNode.SetActive(true);
                continue;
            }
        }
    }
}
