/// <summary>
/// One JueDou row, filled from columns 0 to 4 by JueDouTable.
/// </summary>
public class JueDouConfig
{
    public int ID;
    public int Ranking;
    public int Coefficient1;
    public int Coefficient2;
    public int Coefficient3;
}
