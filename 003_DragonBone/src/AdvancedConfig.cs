/*
 * Plain data for one Advanced row; AdvancedTable.processConfigData fills all 16 integer fields in
 * declaration order from cells 0 to 15.
 */
using UnityEngine;

public class AdvancedConfig
{
    public int ID;
    public int AdvancedNewID1;
    public int AdvancedNewID2;
    public int AdvancedNewID3;
    public int AdvancedNewID4;
    public int AdvancedNewID5;
    public int Quality1;
    public int Quality2;
    public int Quality3;
    public int Quality4;
    public int Quality5;
    public int UpgradeItemNum1;
    public int UpgradeItemNum2;
    public int UpgradeItemNum3;
    public int UpgradeItemNum4;
    public int Prop1;

    public AdvancedConfig()
    {
      
    }
}
