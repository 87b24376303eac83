namespace BelbeNex
{
    /// <summary>
    /// Send, receive and connection states of a connection; BasePrompt keeps one of each.
    /// </summary>
    public enum NetMode
    {
        NoSend,
        Sending,

        NoReceive,
        Receiving,

        DisConnected,
        Connecting,
        Connected,
        CanntConnect,       //连接失败
    }
}
