/// <summary>
/// Callback type that takes a Cmd.GuildList and returns nothing.
/// </summary>
public delegate void OnReceiveGuildListDataDelegate(Cmd.GuildList gr);
