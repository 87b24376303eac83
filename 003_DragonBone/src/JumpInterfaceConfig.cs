/// <summary>
/// One JumpInterface row, keyed by JumpID rather than a field named ID.
/// </summary>
public class JumpInterfaceConfig
{
    public int JumpID;
    public int JumpSystem;
    public int Parameter1;
    public int Parameter2;
    public int Parameter3;
    public int MercenaryID;
}
