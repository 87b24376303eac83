/// <summary>
/// Holds platform identity, login and chat addresses with ports, three URLs and a mail address as
/// public fields without logic.
/// </summary>
public class IPConfigConfig
{
    public string Platform;
    public string PID;
    public string IPAddressLogin;
    public int PlatformPortLogin;
    public string IPAddressChat;
    public int PlatformPortChat;
    public string ResUpdateURL;
    public string NewVersionURL;
    public string NoticeURL;
    public string ServiceMail;
}
