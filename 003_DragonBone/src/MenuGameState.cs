/*
 * Moves the game into the main menu. When InState gets no extra info, it is the first entry: it
 * sends a batch of server load requests through updateInformation. It then waits until five
 * Initialized_One_Sys reports have lowered countUpdate and no daily quest is still pending,
 * logging out once if the configured LoadingTime runs out. After that it loads the SC_MainMenu
 * scene and shows the main UI. When InState gets extra info, it must be a string that names the
 * panel to open once the scene has loaded. Both paths end by starting the chat heartbeat.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Net;

public class MenuGameState : iGameState
{
    /// <summary>
    /// Count of Initialized_One_Sys reports still awaited on first entry; OnFinishInitialized
    /// lowers it, and it can drop below zero if extra reports arrive, which still ends the wait.
    /// </summary>
    private int countUpdate;
    /// <summary>
    /// Real time when the first-entry wait began, compared against the LoadingTime setting to
    /// detect a stalled load.
    /// </summary>
    private float loadingTime;
    /// <summary>
    /// Keeps the timeout logout from firing more than once during a single wait.
    /// </summary>
    private bool isPoped;

    private static Dictionary<string, int> hd;
    public MenuGameState()
        : base()
    {
    }


    public void Awake()
    {
    }

    public override IEnumerator InState(System.Object addtionalInfo = null)
    {
        // The loading panel started here is stopped by startChangeLevel after SC_MainMenu loads,
        // on both paths.
        Singleton<UIMG>.Ins.ResetZValue();
        LoadingPanelScript.Play();

        if (addtionalInfo == null)
        {
            // 第一次进游戏的逻辑
            Singleton<NotificationMG>.Ins.AddListener(AllEvent.Initialized_One_Sys, OnFinishInitialized);
            // The listener is registered before updateInformation sends its requests, so reports
            // produced by those requests are counted toward these five.
            countUpdate = 5;
            loadingTime = Time.realtimeSinceStartup;
            isPoped = false;

            yield return null;
            // This waits only until the requests have been sent; the loop below waits for the
            // replies.
            yield return StartCoroutine("updateInformation");
            // The loop exits only when both counters are at or below zero, checked once per frame.
            while (countUpdate > 0 || Singleton<QuestMG>.Ins.waitTakenDailyQuest > 0)
            {
                // Read and parsed again every frame, so int.Parse throws if the setting is not an
                // integer. Example: with LoadingTime "30" and a start of 12.0s, the logout fires
                // at 42.0s or later.
                int MaxTime = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LoadingTime").Value);
                // After the logout the loop keeps waiting; it does not break out.
                if (!isPoped && Time.realtimeSinceStartup - loadingTime >= MaxTime)
                {
                    SetPanelLogic.Logout(210000109);
                    isPoped = true;
                }
                yield return null;
            }

            // Removed after the wait so later reports no longer change countUpdate.
            Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Initialized_One_Sys, OnFinishInitialized);

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ORDERS_CHECK);
            DebugEx.PDebug("CP_ORDERS_CHECK" + countUpdate);

            GooglePlaySDKReceiver.Instance.checkThePay();

            // Started by name on PlatformMG, so that coroutine runs on that object, not on this
            // state.
            PlatformMG.Ins.StartCoroutine("GetSkuDetail");

            Singleton<GlobalMG>.Ins.m_TimeMG = TimeMG.Instance();

            // Runs after the wait, by which time QueryQuest and QueryDailyQuest from
            // updateInformation have been answered.
            Singleton<QuestMG>.Ins.InitQuestList();

            // 根据服务器的数据创建新手引导
            Singleton<GuideMG>.Ins.CreateMainGuide(Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies);

            // The scene is loaded first; ShowMainScene then opens its UI on the new scene.
            yield return StartCoroutine("startChangeLevel");

            ShowMainScene();
            Singleton<LoseFocus>.Ins.setIsLoginStatus(true);// 如果没有这句话，进游戏的时候应用切后台的时候（聚划算）会出现待机蒙版
        }
        else
        {
            // 非第一次进游戏的逻辑
            yield return null;
            yield return StartCoroutine("startChangeLevel");
            // A non-string value makes this cast throw an InvalidCastException.
            string ind = (string)addtionalInfo;
            // Except Level_Finish, each case shows the main scene first. Most cases then wait one
            // frame before opening their panel or sending their request.
            switch (ind)
            {
                case "Level_Finish":
                    {
						// Only the level select panel is opened here; ShouldShowMainUI leaves
						// showing the main UI to that panel.
						GameObject go = UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false);
                        LevelPanelLogic sc = go.GetComponent<LevelPanelLogic>();
                        sc.ShouldShowMainUI = true;
                    }
                    break;

                case "Arcade_Level_Finish":
                    {
                        ShowMainScene();
                        // The broadcast value is the stored challenge score plus the kills from
                        // the last fight. Example: 1200 + 35 sends 1235.
                        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Progrd_Score_Change, Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().ChallengeScore + Singleton<DataCenter>.Ins.m_CombatData.killed);
                        Singleton<ArcadeMG>.Ins.ShowArcadePanel(true);
                    }
                    break;

                case "Challenge_Level_Finish":
                    {
                        ShowMainScene();
                        yield return null;
                        UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengePanel, true, UIEffectType.SwitchIn);
                    }
                    break;

                case "NeedEnhanceGear":
                    {
                        ShowMainScene();
                        yield return null;
                        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn);
                        {
                            RolePanelScript rps = go.GetComponent<RolePanelScript>();
                            rps.DefaultSelectTagType = RolePanelTagType.EquipEvolve;
                        }
                    }
                    break;

                case "NeedLevelUp":
                    {
                        ShowMainScene();
                        yield return null;
						GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn);
                        {
                            RolePanelScript rps = go.GetComponent<RolePanelScript>();
                            rps.DefaultSelectTagType = RolePanelTagType.RoleLevelUp;
                        }
                    }
                    break;

                case "NeedNewGear":
                    {
                        ShowMainScene();
                        yield return null;
						UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn).GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.EquipStrengthen;
                    }
                    break;
                case "NeedNewEvolve":
                    {
                        ShowMainScene();
                        yield return null;
						UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, true, UIEffectType.SwitchIn).GetComponent<RolePanelScript>().DefaultSelectTagType = RolePanelTagType.RoleEvolve;
                    }
                    break;
                case "OpenNewActivity":
                    {
                        ShowMainScene();
                        yield return null;
                        // Unlike the request in updateInformation, this one carries the argument
                        // 0.
                        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_NEW_ACTIVITY, 0);
                    }
                    break;
                case "OpenPrayer":
                    {
                        ShowMainScene();
                        yield return null;
                        Singleton<PanelJumpMG>.Ins.JumpByPanelType(PanelType.Prayer);
                    }
                    break;
                case "Arena_Level_Finish":
                    {
                        ShowMainScene();
                        yield return null;
                        ColiseumPanelLogic.LoadDataFromSrv();
                    }
                    break;
                case "Yuanzheng_Level_Finish":
                    {
                        ShowMainScene();
                        yield return null;
                        YuanzhengPanelLogic.getYuanzhengDataAndShow(true);
                    }
                    break;
                case "Friend_Level_Finish":
                    {
                        ShowMainScene();
                        yield return null;
                        UiFactory.Ins.ShowUI(UiPrefabName.FriendPanel, true, true, UIEffectType.SwitchIn);
                    }
                    break;
                // Any other string only shows the main scene.
                default:
                    {
                        ShowMainScene();
                        yield return null;
                        break;
                    }
            }
            // Only the returning path calls this here; on the first entry, updateInformation has
            // already called it.
            Singleton<GlobalMG>.Ins.m_MainScene.HeroAnimationDataRedeay();
        }

        // Reached on both paths, after the main UI has been set up.
        Singleton<GlobalMG>.Ins.m_ChatMsgController.StartChatNetHeartbeat();
    }

    /// <summary>
    /// Opens the MainScene UI without an effect, then broadcasts Add_ThirdPlatForm_Ui so listeners
    /// can add their platform UI on top of it.
    /// </summary>
    private void ShowMainScene()
    {
		UiFactory.Ins.ShowUI(UiPrefabName.MainScene, false, false, UIEffectType.None);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Add_ThirdPlatForm_Ui);
    }

    /// <summary>
    /// Started through its name as a string, so renaming it breaks InState without a compile error.
    /// It spreads the requests over several frames.
    /// </summary>
    public IEnumerator updateInformation()
    {
        yield return null;

        Singleton<GlobalMG>.Ins.m_MainScene.HeroAnimationDataRedeay();

        // Items are cleared before LoadAllItemsWithSrv reloads them.
        Singleton<GlobalMG>.Ins.m_PlayDataController.ClearAllItems();
        Singleton<GlobalMG>.Ins.m_MainScene.LoadEmailMessageWithSrv();
        Singleton<GlobalMG>.Ins.m_MainScene.LoadAllItemsWithSrv(0);

        Singleton<ArcadeMG>.Ins.RequestArcadeData();

        yield return null;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_PFMDATA);

        yield return null;

        // The sign list is requested only if it has not been loaded yet.
        if (Singleton<DataCenter>.Ins.m_SignListData == null)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_SIGN);
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_ACTIVITIES);
        Singleton<GlobalMG>.Ins.m_LevelControl.synchronizeWithServer();
        Singleton<DataCenter>.Ins.m_GuildData.LoadMyGuildDataFromSrv();
        Singleton<HeroShopMG>.Ins.Init();
        Singleton<WorldBossMG>.Ins.QueryStartTime();
        // The friends come before the quests, whose "have a friend" counts them when it is taken.
        Singleton<GlobalMG>.Ins.m_FriendController.RefreshFriendList();
        Singleton<QuestMG>.Ins.QueryQuest();
        Singleton<QuestMG>.Ins.QueryDailyQuest();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_BLESSING);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ROLE_LOAD_AVATAR);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_NEW_ACTIVITY);
    }


    /// <summary>
    /// Yielding the AsyncOperation resumes once SC_MainMenu has finished loading; only then is the
    /// loading panel stopped.
    /// </summary>
    private IEnumerator startChangeLevel()
    {
        AsyncOperation async = Application.LoadLevelAsync("SC_MainMenu");

        yield return async;
        LoadingPanelScript.Stop();
    }


    /// <summary>
    /// Loads the level prefab for each TowerTable key and adds it under "UI Root (2D)", one per
    /// frame. The key list is copied before the loop.
    /// </summary>
    private IEnumerator PreloadLevelPrefabs()
    {
        List<int> floorConfigs = new List<int>(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig().Keys);
        foreach (var iter in floorConfigs)
        {
            string path = "Prefab/UI/LevelUIs/Levels/" + iter.ToString();
            GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(path) as GameObject;
            NGUITools.AddChild(GameObject.Find("UI Root (2D)"), prefab, true);
            Debug.Log(iter);
            yield return null;
        }
    }



    /// <summary>
    /// Handler for Initialized_One_Sys; each call counts one finished system toward the first-entry
    /// wait.
    /// </summary>
    public void OnFinishInitialized()
    {
        countUpdate--;
    }


    public override IEnumerator OutState()
    {
        yield return null;
    }
}
