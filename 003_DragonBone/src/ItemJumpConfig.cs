/// <summary>
/// One ItemJump row; ItemJumpTable fills these fields from columns 0 to 6.
/// </summary>
public class ItemJumpConfig
{
    public int ID;
    public int JumpInterfaceID;
    public string IconAtlas;
    public string IconName;
    public string JumpName;
    public int UnlockLevel;
    public int RelateSystemID;
}
