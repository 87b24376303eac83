/// <summary>
/// Event identifiers spaced in gaps of fifty, with Default at zero.
/// </summary>
public enum AllEventType
{
	Default = 0,
	
	Ask_For_Reconn = 50,		//断线重连
	
	Presss = 100,
	
}
