/// <summary>
/// Marks the message manager; MessageMG is the only implementer and nothing is called through it.
/// </summary>
public interface IMessage
{
}
