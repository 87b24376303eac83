using System;

using Cmd;



/// <summary>
/// 主菜单场景Scene需要继承充接口
/// </summary>
public interface IMainScene
{
	void ShowMainScene();

	void HeroAnimationDataRedeay();

	/// <summary>
	/// num is passed to the server item load.
	/// </summary>
	void LoadAllItemsWithSrv(int num);

	/// <summary>
	/// 每次游戏登陆，游戏结算之后第一时间展示队伍授权
	/// </summary>
	void UpdateOutFightHeroData();

	void LoadLogMessageWithSrv(int num);
	void LoadEmailMessageWithSrv();
	void LoadNewbieTrainingDataWithSrv();

	/// <summary>
	/// 开启出场英雄站位
	/// </summary>
	/// <param name="index">Index.</param>
	void OpenOutFightHeroGrid(int index);

	// 点击进入关卡菜单
	void OnMenuItem_Level_Clicked();

	// 点击进入角色菜单
	void OnMenuItem_RoleSystem_Clicked();

	// 点击进入宝石场景
	void OnMenuItem_Gem_Clicked();

	// 点击进入商店菜单
	void OnMenuItem_Shop_Clicked();

    // 点击进入联盟菜单
    void OnMenuItem_Guild_Clicked();

	// 点击进入铁匠菜单
	void OnMenuItem_Blacksmith_Clicked();

	// 点击进入好友菜单
	void OnMenuItem_Friend_Clicked();

	// 点击进入试炼场菜单
	void OnMenuItem_Risk_Clicked();

	// 点击进入排行榜菜单
	void OnMenuItem_Rank_Clicked();

	// 点击查看日志
	void OnMenuItem_Log_Clicked();

	// 点击查看成就
	void OnMenuItem_Achievement_Clicked();

	//点击查看设置
	void OnMenuItem_Settting_Clicked ();

	void OnTransferBtnClicked ();

	// 点击查看任务
	void OnMenuItem_Quest_Clicked();

    /// <summary>
    /// 以动画形式改变主场景的世界坐标
    /// </summary>
    /// <param name="_MoveX"></param>
    /// <param name="_CallBack"></param>
    void SetMainSceneLocalPosition(float _MoveX, UITweener.OnFinished _CallBack);

    /// <summary>
    /// 设置主场景控制器的响应
    /// </summary>
    /// <param name="canDrag"></param>
     void SetMainSceneBoxCanDrag(bool canDrag);
}
