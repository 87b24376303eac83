/// <summary>
/// 服务器状态
/// </summary>
public enum ServerState
{
    /// <summary>
    /// maintenance is 0, the default state.
    /// </summary>
    maintenance=0,//维护
    newzone=1,//新服
    Busy=2,//繁忙
};
