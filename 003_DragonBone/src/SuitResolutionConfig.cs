/// <summary>
/// Holds one SuitResolution row, keyed by Resolution, with four integer rates.
/// </summary>
public class SuitResolutionConfig
{
	public int Resolution;
	public int ActorXRate;
	public int ActorYRate;
	public int UIXRate;
	public int UIYRate;
}
