/// <summary>
/// 聊天的类型
/// </summary>
public enum TalkLocalType
{
    /// <summary>
    /// Values are bit-like but Talk_Local_World is 0xffff, which overlaps every lower value, so
    /// test with equality rather than flag masks.
    /// </summary>
    Talk_Local_None = 0x01,     //私聊（聊天服务器65536）
    Talk_Local_Public = 0x02,   //小队
    Talk_Local_Guild = 0x0100,  //公会（聊天服务器256）
    Talk_Local_World = 0xffff,  //世界（聊天服务器65535）
};
