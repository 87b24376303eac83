/*
 * One Brave row filled by BraveTable from cells 0 to 12: five text columns after the ID, integer
 * columns 6 to 10, then Tips and Miaoshu as text.
 */
using UnityEngine;

public class BraveConfig
{
    public int ID;
    public string LevelName;
    public string InsetAtlas;
    public string InsetName;
    public string RelateLevel;
    public string Des;
    public int ResetCost;
    public int CostStep;
    public int MaxCost;
    public int OpenTime;
    public int ErrorText;
    public string Tips;
    public string Miaoshu;

    public BraveConfig()
    {
      
    }
}
