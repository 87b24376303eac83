/// <summary>
/// One Last row, filled from columns 0 to 4 by LastTable.
/// </summary>
public class LastConfig
{
    public int ID;
    public int Bind;
    public int Last;
    public int Interval;
    public int Recover;
}
