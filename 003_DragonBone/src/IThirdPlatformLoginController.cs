/// <summary>
/// 多平台共用接口，额外平台充值均需继承该接口
/// </summary>
public interface IThirdPlatformLoginController
{
    void ConnectNet();

    /// <summary>
    /// 选择使用哪个平台登陆
    /// </summary>
    /// <param name="platformType"></param>
    void Login_ThirdPlatform(string platformType, object data);	

    /// <summary>
    /// 初始化赋值玩家的pid(如果是QQ平台，还需要拼接成'pid*openid'的格式),外部引用需要统一在函数SetPidAndSrvAdressInit调用之后
    /// </summary>
    /// <param name="platformType"></param>
    void SetPidAndSrvAdressInit(string platformType);

    /// <summary>
    /// 获取当前玩家的PID
    /// </summary>
    /// <returns></returns>
    string GetCurrentPid();

    /// <summary>
    /// 获取当前PID登陆所在的服务器IP及逻辑端口
    /// </summary>
    /// <returns></returns>
    LogicSrvInfo GetCurrentPidLoginSrv();
    /// <summary>
    /// Chat server counterpart of GetCurrentPidLoginSrv.
    /// </summary>
    LogicSrvInfo GetCurrentPidChatSrv();

    /// <summary>
    /// Looks up a URL by StringType.
    /// </summary>
    string GetUrlByStringType(StringType type);

    void Logout();
}
