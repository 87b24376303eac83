/*
 * Plain data for one Actor row; ActorTable.processConfigData fills the fields in declaration order
 * from cells 0 to 18, with ProfessionName and the five ClassText fields kept as strings.
 */
using UnityEngine;

public class ActorConfig
{
    public int ID;
    public int ExchangeItemID;
    public string ProfessionName;
    public string ClassText1;
    public string ClassText2;
    public string ClassText3;
    public string ClassText4;
    public string ClassText5;
    public int EquipType;
    public int WeaponEquip1;
    public int WeaponEquip2;
    public int FashionType;
    public int MaxLevel;
    public int ClassChange1;
    public int ClassChangeItem1;
    public int ClassGift1;
    public int ClassChange2;
    public int ClassChangeItem2;
    public int ClassGift2;

    public ActorConfig()
    {
      
    }
}
