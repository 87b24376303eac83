/*
 * Counts attempts per brave maze. initialize subscribes to level-finish notifications and creates
 * a zeroed entry for each maze config. OnFinishOneLevel maps a finished level to its maze and
 * increments TriedTime.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;

public class BraveMazeInfo
{
    public int TriedTime;
    public int ResetTime;
    public int EnterCDStamp;
}

public class BraveMazeData
{
    public Dictionary<int, BraveMazeInfo> barveInfos = new Dictionary<int, BraveMazeInfo>();

    public void initialize()
    {
        // Run once only, because Dictionary.Add throws on the repeated maze IDs.
        NotificationMG.Ins.AddListener<int, int, bool>(AllEvent.Finish_One_Level, OnFinishOneLevel);
        Dictionary<int, BraveConfig> tDic = ConfigMG.Ins.m_BraveTable.GetConfig();
        foreach (var item in tDic.Values)
        {
            int tId = item.ID;
            BraveMazeInfo tInfo = new BraveMazeInfo();
            tInfo.TriedTime = 0;
            tInfo.ResetTime = 0;
            barveInfos.Add(tId, tInfo);            
        }        
    }

    /// <summary>
    /// Returns the ID of the first maze whose RelateLevel lists the level, or 0 if none does.
    /// Example: "101,102,103" with level 102 matches. Lists with fewer than three entries are
    /// skipped, and the comparison is by exact string.
    /// </summary>
    int IfHasLevel(int levleId)
    {
        Dictionary<int, BraveConfig> tDic = ConfigMG.Ins.m_BraveTable.GetConfig();
        foreach (var item in tDic.Values)
        {            
            string[] tStrList = item.RelateLevel.Split(',');
            if (tStrList.Length < 3)
                continue;

            int tCount = tStrList.Length;
            try
            {
                for (int i = 0; i < tCount; i++)
                {
                    if (tStrList[i] == levleId.ToString())
                    {
                        return item.ID;
                    }
                }                
            }
            catch(Exception e)
            {
                DebugEx.Error("BraveTable RelateLevel is error" + e.Message);
            }
        }
        return 0;
    }

    public void OnFinishOneLevel(int cfgid, int rank,bool iswin)
    {
        int tId = IfHasLevel(cfgid);
        if (tId==0)
            return;

        BraveMazeInfo tInfo = null;
        if (!barveInfos.ContainsKey(tId))
            return;

        // These two mazes count only won runs; every other maze counts every finish, lost ones
        // included.
        if (tId == 130200003 || tId == 130200004)
        {
            if (!iswin)
                return;
        }

        tInfo = barveInfos[tId];
        tInfo.TriedTime++;
    }
}
