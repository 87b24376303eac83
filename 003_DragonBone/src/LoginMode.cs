/// <summary>
/// 登入方式
/// </summary>
public enum LoginMode
{
    //无
    None = 0,
    //访客模式登入
    Visitor = 1,
    //账号模式登入
    Game = 2,
    //FB模式登入
    Facebook = 3,
};
