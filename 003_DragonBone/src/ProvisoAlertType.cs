/// <summary>
/// 包含协议的弹窗类型
/// </summary>
public enum ProvisoAlertType
{  
    // 图标警告
    kProvisoNoneAlert,
    //弹窗步骤1
    kProvisoOneAlert,
    //弹窗步骤2
    kProvisoTwoAlert,
    //退出登陆
    kProvisoLogoutAlert,
   
}
