/*
 * Declares the login controller. Seven GameObject properties hold the panels for login, main
 * login, registration, server selection, waiting, role creation and role selection. The Goto
 * methods are the navigation steps, and further methods send the role name and chosen server id
 * and prepare the outgoing hero teams.
 */
using Cmd;
using UnityEngine;
/// <summary>
/// 登陆父类
/// </summary>

public interface ILoginControl
{
    /// <summary>
    /// Every panel property has both get and set, so any holder of the interface may replace a
    /// panel reference.
    /// </summary>
    GameObject loginPanel { get; set; }
    GameObject mainLoginPanel { get; set; }
    GameObject regPanel { get; set; }
    GameObject srvSelectPanel { get; set; }
    GameObject waitProPanel { get; set; }
    GameObject RoleCreatePanel { get; set; }
    GameObject roleSelectPanel { get; set; }

    void GotoLoginUiPanel();
    void AccountLogin();
    void SaveUseNameAndPassword();
    void SaveUseName();
    void GotoGameSrvSelect();
    void DestroySrvSelectPanel();
    void PlayCG();
    void GotoRoleCreate();
    void GotoRoleSelect();
    void GotoMainScene();
    void OutFightHeroInit();
    void YuanzhengOutFightHeroInit();
    void ArenaOutFightHeroInit();
	void ArcadeOutFightHeroInit();//封魔场出征队伍信息
    void HireHeroInit();     //招募的时候用的

    void LogicRoleNameSend(string name);
    void LogicSrvSelectSend(int sid);

    void LogicSrvLogin();

    string OnRandomName();

    /// <summary>
    /// 从服务器获取队伍数据服务器的鸾凤uiid ICON图片路径
    /// </summary>
    void GetTeamFromSrvReadyToMainScene();


}
