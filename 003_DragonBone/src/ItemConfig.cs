/// <summary>
/// Holds one row of the Item table as public fields, filled by ItemTable from columns 0 to 31 in
/// declaration order; string fields keep the raw cell text, int fields hold parsed values, and ID
/// is the dictionary key.
/// </summary>
public class ItemConfig
{
    public int ID;
    public string NameKey;
    public string Remark;
    public string IconAtlas;
    public string IconName;
    public int AvatarID;
    public string Occupation;
    public int Type;
    public int SubType;
    public int PackType;
    public int Level;
    public int Quality;
    public int IfSell;
    public int SellPrice;
    public int Overlay;
    public int Value;
    public int BasicAttribute;
    public int BasicValue;
    public int BasicValueChange;
    public int RandomMagicNum;
    public int RandomMagicRule;
    public int RandomMagicValue;
    public int Hole1;
    public int Hole2;
    public int Hole3;
    public int RelateID;
    public int RelateSkillID;
    public string SetType;
    public string ItemJumpID;
    public int ShopId;
    public int CombineId;
    public int Sort;
}
