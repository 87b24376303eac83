/// <summary>
/// How a Message table row is shown (its MessageType column).
/// </summary>
public enum MessageType
{
    PopupMessageBox = 1,
    WarningText = 2,
}
