/*
 * Turns saved player data config into EquipData objects that carry an id and a level, and writes a
 * level back to local storage. Both deserializers ignore the config contents: each produces
 * default objects with level 1 and listId 0, and a null input yields null. EquipData.Serialization
 * updates the row matched by listId, while the dictionary's Serialization returns an empty map.
 */
using System;
using System.Collections.Generic;
using Cmd;
using UnityEngine;
/// <summary>
/// 装备信息类
/// </summary>
public class EquipData
{
    /// <summary>
    /// 装备ID
    /// </summary>
    public Int16 listId;

    /// <summary>
    /// 等级
    /// </summary>
    public int currentLevel;

    /// <summary>
    /// Level starts at 1, so every object built by the deserializers has level 1.
    /// </summary>
    public EquipData()
    {
        currentLevel = 1;
    }

    /// <summary>
    /// 从EquipConfig中按照类型的不同来填充List<EquipData>
    /// 他是一个静态工具，返回值且只是一个实体，使用方法无限制，
    /// 供内部和外部访问
    /// </summary>
    /// <param name="equipConfig">Equip config.</param>
    public static EquipData Deserialization(PlayerDataConfig equipConfig)
    {
        if (equipConfig != null)
        {
            EquipData rtn = new EquipData();
          
            return rtn;
        }
        return null;
    }

    public void Serialization()
    {

        // Updates the currentLevel column of the local player data table in the row whose listId
        // column equals this object's id, so listId must be set first.
        Singleton<DataCenter>.Ins.mLocalDataMg.m_PlayerDataLocal.UpdateIntoDB(new string[] { "currentLevel" }, new string[] { currentLevel.ToString() }, "listId", listId.ToString());

    }
}

/// <summary>
/// 打造的信息
/// </summary>
public class EquipData_Dictionary
{
    /// <summary>
    /// 第一个参数对应的是装备类型名称，第二个参数是打造的具体装备列表和对应的信息
    /// </summary>
    /// <returns>The dictionary.</returns>
    /// <param name="equipdatas">Equipdatas.</param>
    public static Dictionary<string, EquipData> Deserialization(Dictionary<string, PlayerDataConfig> equipdatas)
    {
        if (equipdatas == null)
        {
            return null;
        }
        var rtn = new Dictionary<string, EquipData>();

        foreach (var item in equipdatas)
        {
            var nl = new EquipData();
            rtn.Add(item.Key, nl);
        }
        return rtn;
    }

    public Dictionary<string, object> Serialization()
    {
        var rtn = new Dictionary<string, object>();

        return rtn;
    }

}
