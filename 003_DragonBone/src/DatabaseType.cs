/// <summary>
/// Two database kinds, with ConfigDB at 0 and UserDB at 1.
/// </summary>
public enum DatabaseType
{
	ConfigDB,
	UserDB,
}
