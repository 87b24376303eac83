/*
 * One AdvancedNew row, filled by AdvancedNewTable from cells 0 to 12; QualityNum is the only field
 * kept as text.
 */
using UnityEngine;

public class AdvancedNewConfig
{
    public int ID;
    public int QualityCol;
    public string QualityNum;
    public int NextID;
    public int NeedHerolevel;
    public int Quality;
    public int NeedItem1;
    public int NeedItemNum1;
    public int NeedItem2;
    public int NeedItemNum2;
    public int NeedItem3;
    public int NeedItemNum3;
    public int OpenSkill;

    public AdvancedNewConfig()
    {
      
    }
}
