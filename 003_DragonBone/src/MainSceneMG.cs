/*
 * Serves as the main scene's controller: it sends load requests to the main server, rebuilds hero
 * data held in the DataCenter singleton, and answers main-menu clicks by opening UI panels through
 * UiFactory. Most menu handlers first ask SystemMG whether that feature is open and return early
 * when it is not. The role menu opens a hero bag and gives it EnterRole as a callback, so choosing
 * a hero then opens the role panel. The last two methods reach the live scene object by name and
 * pass the call on to its MainSceneUiScript.
 */
using ClientProtocol;
using Net;
using System;
using UnityEngine;

public class MainSceneMG : IMainScene
{
    public MainSceneMG()
    {
    }

    /// <summary>
    /// Returns a fresh instance on each call; no instance is cached here.
    /// </summary>
    public static MainSceneMG Initialize() {
        return new MainSceneMG();
    }

    /// <summary>
    /// 打开主场景进入游戏
    /// </summary>
    public void ShowMainScene() {
    }

    public void LoadAllItemsWithSrv(int num)
    {
        // The count travels in a Count_Request body sent under CP_LOAD_ITEM; any reply is handled
        // outside this class.
        Cmd.Count_Request tempMsg = new Cmd.Count_Request();
        tempMsg.num = num;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Count_Request>(NetProtocol.CP_LOAD_ITEM, tempMsg);
    }

    public void UpdateOutFightHeroData()
    {
        // Recomputes attributes for each owned hero in place, passing true to
        // CalculateHeroAttribute.
        foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            role.CalculateHeroAttribute(true);
        }
    }

    public void HeroAnimationDataRedeay()
    {
        // Clearing first keeps combat actors in step with the roles: one ActorData per owned role,
        // keyed by heroID, with nothing left over from an earlier call.
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Clear();

        foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            ActorData actordata = new ActorData(role);
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Add(role.heroID, actordata);
        }
    }

    public void LoadLogMessageWithSrv(int num)
    {
        // Same request body as LoadAllItemsWithSrv, sent under CP_LOAD_LOGS.
        Cmd.Count_Request tempMsg = new Cmd.Count_Request();
        tempMsg.num = num;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_LOAD_LOGS, tempMsg);
    }

	public void LoadEmailMessageWithSrv()
	{
		// No request body is sent; null stands in place of a message.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_LOAD_EMAIL, null);
	}

    public void LoadNewbieTrainingDataWithSrv()
    { 
        // Sent with no body, like LoadEmailMessageWithSrv.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_LOAD_BCAMP, null);
    }

    public void OpenOutFightHeroGrid(int index)
    {
        // Only the slot whose position equals index is set to true, and an index outside
        // 0..Length-1 sets nothing, yet the open event is still broadcast. Example: with four
        // slots and index 2, only mOutFightGrid[2] changes.
        int maxCount = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid.Length;
        for (int i = 0; i < maxCount; i++)
        {
            if (index == i)
            {
                Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightGrid[i] = true;
            }
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Out_Fight_Hero_Grid_Open);
    }

    /// <summary>
    /// 进入关卡系统
    /// </summary>
    public void OnMenuItem_Level_Clicked()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, true, true, UIEffectType.SwitchIn, true);

    }

    /// <summary>
    /// 进入角色系统
    /// </summary>
    public void OnMenuItem_RoleSystem_Clicked()
    {
        // When the role feature is locked the check returns false and the handler stops without
        // opening anything.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Role, true))
        {
            return;
        }
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.HeroBackPack, true, UIEffectType.None);
        // The bag calls EnterRole with the chosen hero's ID, so the role panel opens only after a
        // hero is picked.
        go.GetComponent<HeroBagLogic>().mheroSlotCallback = EnterRole;
    }
    /// <summary>
    /// 进入角色系统
    /// </summary>
    /// <param name="heroID">英雄的配置ID</param>
    private void EnterRole(int heroID)
    {
        // The chosen ID is stored on RolePanelScript before the panel is shown, so it is already
        // in place when the panel opens.
        RolePanelScript.SetselectHeroId(heroID);
        UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, false, UIEffectType.None);
    }

    /// <summary>
    /// 进入宝石系统
    /// </summary>
    public void OnMenuItem_Gem_Clicked()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.JewelPanel, true, true, UIEffectType.SwitchIn, true);
    }

    /// <summary>
    /// 进入工会系统
    /// </summary>
    public void OnMenuItem_Guild_Clicked()
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Guild, true))
        {
            return;
        }
        // Chairmen and members both get the guild panel; a player in no guild sees the ranking
        // panel instead.
        if (Singleton<DataCenter>.Ins.m_GuildData.IsChariman())
        {
            RuningdaysData.s_Instance.ShowGuildPanel();
        }
        else if (Singleton<DataCenter>.Ins.m_GuildData.IsJoinGuild())
        {
            RuningdaysData.s_Instance.ShowGuildPanel();
        }
        else
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRankingPanel, false, UIEffectType.SwitchIn);
        }
    }

    /// <summary>
    /// 进入商店系统
    /// </summary>
    public void OnMenuItem_Shop_Clicked()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.StorePanel, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// 进入铁匠铺
    /// </summary>
    public void OnMenuItem_Blacksmith_Clicked()
    {
        // Only the open check runs here; when the feature is open nothing further happens.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Blacksmith, true))
        {
            return;
        }
    }

    /// <summary>
    /// 进入好友系统
    /// </summary>
    public void OnMenuItem_Friend_Clicked(){
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Friend, true))
        {
            return;
        }
        UiFactory.Ins.ShowUI(UiPrefabName.FriendPanel, true, true, UIEffectType.SwitchIn, true);
    }

    /// <summary>
    /// 进入冒险（商店中） 
    /// </summary>
    public void OnMenuItem_Risk_Clicked() {
        if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Risk, true))
        {
            return;
        }
        UiFactory.Ins.ShowUI(UiPrefabName.HeroShopPanel, false, false, UIEffectType.SwitchIn, true);
    }

    /// <summary>
    /// 进入排行榜
    /// </summary>
    public void OnMenuItem_Rank_Clicked() {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Rank, true))
        {
            return;
        }
        UiFactory.Ins.ShowUI(UiPrefabName.RankingPanel, true, true, UIEffectType.SwitchIn, true);
    }

    /// <summary>
    /// 进入消息日志系统
    /// </summary>
    public void OnMenuItem_Log_Clicked() {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Log, true))
        {
            return;
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.MailPanel, true, UIEffectType.PopOut);
    }

    /// <summary>
    /// 进入成就系统
    /// </summary>
    public void OnMenuItem_Achievement_Clicked() {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Achievement, true))
        {
            return;
        }
        UiFactory.Ins.ShowModalUI(UiPrefabName.AchievementPanel, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// 进入设置系统
    /// </summary>
    public void OnMenuItem_Settting_Clicked() {
        UiFactory.Ins.ShowModalUI(UiPrefabName.SetPanel, true, UIEffectType.PopOut);
    }

    public void OnTransferBtnClicked () {
        UiFactory.Ins.ShowModalUI(UiPrefabName.TransferRoleSelectPanel, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// 进入任务系统
    /// </summary>
    public void OnMenuItem_Quest_Clicked()
	{
        UiFactory.Ins.ShowModalUI(UiPrefabName.QuestPanel, false, UIEffectType.PopOut );
	}

    public void SetMainSceneLocalPosition(float _MoveX, UITweener.OnFinished _CallBack)
    {
        // Looks up the instantiated main scene by its clone name; if it is absent the call does
        // nothing and the callback never runs.
        GameObject mainSceneObj = GameObject.Find("MainScene(Clone)");
        if(mainSceneObj != null)
            mainSceneObj.GetComponent<MainSceneUiScript>().SetLocalPosition(_MoveX, _CallBack);
    }

    public void SetMainSceneBoxCanDrag(bool canDrag)
    {
        // Same lookup as SetMainSceneLocalPosition; nothing happens when the scene object is not
        // present.
        GameObject mainSceneObj = GameObject.Find("MainScene(Clone)");
        if (mainSceneObj != null)
            mainSceneObj.GetComponent<MainSceneUiScript>().SetMainSceneBoxCanDrag(canDrag);
    }
}
