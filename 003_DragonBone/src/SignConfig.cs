/// <summary>
/// Plain data row with integer ID, PropId, Number, VipLevel and Month fields.
/// </summary>
public class SignConfig
{
	public int ID;
	public int PropId;
	public int Number;
	public int VipLevel;
	public int Month;
}
