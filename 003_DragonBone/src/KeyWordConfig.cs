/// <summary>
/// One KeyWord row: an int ID and its text from column 1.
/// </summary>
public class KeyWordConfig
{
    public int ID;
    public string KeyWord;
}
