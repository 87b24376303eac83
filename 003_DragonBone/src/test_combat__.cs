/*
 * Builds the start-up data for a test level and hands it to LevelMG to switch into PrepareLevel.
 */
using System.Collections.Generic;
using UnityEngine;

using Cmd;

public class test_combat__ : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
    }

    void prepareTestData()
    {
        // Keys used are 0 for the level config row with key 100001, 1 for a unit-count array, and
        // 3 for the text loaded from "Level/test"; key 2 is not set.
        Dictionary<int, object> _dicInitCD = new Dictionary<int, object>();
        // Config Level
        _dicInitCD.Add(0, Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(100001));
        int[] _UnitCount = { 0, 1, 2, 2 };
        _dicInitCD.Add (1, _UnitCount);
        string _FieldsInfo = Singleton<InputOutputMG>.Ins.LoadText("Level/test");
        _dicInitCD.Add(3,_FieldsInfo);

		LevelMG.Ins.SwitchToLevelState( LevelState.PrepareLevel, _dicInitCD );

    }

    // Update is called once per frame
    void Update()
    {

    }
}
