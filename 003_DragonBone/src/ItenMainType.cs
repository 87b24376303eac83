/// <summary>
/// 宝石到底是叫item还是jewel混杂地很
/// </summary>
public enum ItenMainType
{
	/// <summary>
	/// Equipment is 0, the default main type.
	/// </summary>
	Equipment  = 0,
	Jewel,
};
