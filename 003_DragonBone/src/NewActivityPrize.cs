/// <summary>
/// One reward entry: an item index and its count, copied from the server reward list.
/// </summary>
public class NewActivityPrize {
    
	public int ItemIdx;
	public int ItemNum;
}
