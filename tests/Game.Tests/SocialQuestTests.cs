using System;
using System.Linq;
using System.Net.Sockets;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Friends, guild, chat, mail, ranking, quests, achievements, event conditions, sign-in, activities, VIP and
/// charge, training camp (jobs F22-F32, F36): the program booted by GameHost against the game server's stand-in,
/// each job driven through the manager or handler that its panel calls.
/// </summary>
[Collection("Engine")]
public class SocialQuestTests
{
    /// <summary>The player's currency as the server hands it out (an ItemData_Response per item, as after CP_LOAD_ITEM).</summary>
    static void Give(int itemidx, int templateidx, int num)
    {
        Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, Items(itemidx, templateidx, num).list[0]);
    }

    /// <summary>Taps a button once it shows and its scripts' Start has run, as a player's tap would find it.</summary>
    static void TapLive(string path)
    {
        Assert.True(GameHost.Frames(() => GameObject.Find(path) != null), path);
        GameHost.Frames(() => false, 2);
        GameHost.Tap(path);
    }

    /// <summary>Opens the main menu's top-right menu and taps its item <paramref name="n"/>.</summary>
    static void TapMenuItem(int n)
    {
        TapLive("MainScene(Clone)/RightTopMenu/Menu");
        TapLive("MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem" + n + "/ItemBtn");
    }

    static ItemList_Response Items(int itemidx, int templateidx, int num)
    {
        ItemData_Response item = new ItemData_Response();
        item.itemidx = itemidx;
        item.templateidx = templateidx;
        item.itemnum = num;
        ItemList_Response list = new ItemList_Response();
        list.list.Add(item);
        return list;
    }

    [Fact]
    public void F26_RankingOpensOnTheLevelBoardOfTheStandInsRolesAndTheGoldBoardPlacesTheRichPlayerFirst()
    {
        Server server = GameHost.EnterWithRole((s, p) => s.World.Give(p, s.World.GoldTid, 6000));
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        TapMenuItem(5);
        // The level board: the stand-in's three roles, best first; the player has passed no level and is not on it.
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/Third/Name") != null
            && GameObject.Find("RankingPanel(Clone)/Third/Name").GetComponent<UILabel>().text == "Corwin"));
        Assert.Equal("Aldric", GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text);
        Assert.Equal("Ranking_string005", GameObject.Find("RankingPanel(Clone)/MyRank/RankNum").GetComponent<UILabel>().text);

        TapLive("RankingPanel(Clone)/Types/GoldRank");
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text == "Oldhand"));
        Assert.Equal("1", GameObject.Find("RankingPanel(Clone)/MyRank/RankNum").GetComponent<UILabel>().text);
        Assert.Equal("Corwin", GameObject.Find("RankingPanel(Clone)/List/Grid/RankingItem(Clone)/Name").GetComponent<UILabel>().text);
    }

    [Fact]
    public void DailyQuestIsTakenAndItsCorpsLevelConditionAchievesIt()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_DAILY, (body, session) =>
        {
            DailyTask daily = new DailyTask();
            daily.reset = 1;
            TaskState state = new TaskState();
            state.taskidx = 3001;
            daily.list.Add(state);
            return Server.Reply(daily);
        });
        Singleton<QuestMG>.Ins.QueryDailyQuest();
        // No unlock condition: the quest is asked for at once, and the reply to CP_TAKE_TASK starts its tracker.
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_TAKE_TASK) > 0));
        Assert.True(GameHost.Frames(() => Singleton<QuestMG>.Ins.GetQuestData(3001)._QuestState == QuestState.Process));
        Assert.Equal(2, Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes);

        // Corps level 4 of 5 updates the progress only; level 5 achieves the quest.
        Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel = 4;
        EventMG.GameEvent.PostEvent(GameEventType.LevelUpCorps);
        GameHost.Frames(() => false, 3);
        QuestData quest = Singleton<QuestMG>.Ins.GetQuestData(3001);
        Assert.Equal(QuestState.Process, quest._QuestState);
        Assert.Equal(4, quest._AchieveData);
        Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel = 5;
        EventMG.GameEvent.PostEvent(GameEventType.LevelUpCorps);
        Assert.True(GameHost.Frames(() => quest._QuestState == QuestState.Achieve, 10));

        // Its reward: the reply's items are added and the daily quest is dropped.
        server.Register(NetProtocol.CP_REWARD_TASK, (body, session) => Server.Reply(Items(1, 120600001, 100)));
        Singleton<QuestMG>.Ins.QueryRewardQuest(3001);
        Assert.True(GameHost.Frames(() => Singleton<QuestMG>.Ins.GetQuestData(3001) == null));
        Assert.Equal(100, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));

        // A refresh asks the server, whose new daily list sets the free refreshes left.
        server.Register(NetProtocol.CP_REFRESH_DAILY, (body, session) => { DailyTask d = new DailyTask(); d.reset = 2; return Server.Reply(d); });
        Singleton<QuestMG>.Ins.QueryRefreshQuest();
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes == 1));
    }

    [Fact]
    public void LoadedVitalityQuestIsTrackedAndAchievingItAddsItsPoints()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_TASK, (body, session) =>
        {
            TaskList list = new TaskList();
            Task task = new Task();
            task.taskidx = 5001;
            task.value = 2;
            list.tasks.Add(task);
            return Server.Reply(list);
        });
        // As MenuGameState does: the quest load at menu entry, then the list is set up.
        Singleton<QuestMG>.Ins.QueryQuest();
        Assert.True(GameHost.Frames(() => Singleton<QuestMG>.Ins.GetQuestData(3001) != null));
        Singleton<QuestMG>.Ins.InitQuestList();
        QuestData vitality = Singleton<QuestMG>.Ins.GetQuestData(5001);
        Assert.Equal(QuestState.Process, vitality._QuestState);

        Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel = 5;
        EventMG.GameEvent.PostEvent(GameEventType.LevelUpCorps);
        Assert.True(GameHost.Frames(() => vitality._QuestState == QuestState.Rewarded, 10));
        Assert.Equal(10, Singleton<DataCenter>.Ins.m_QuestRelevantData._DailyVitalityNum);
    }

    [Fact]
    public void KillsPastTheAchievementGoalAskTheServerWhoseReplyFinishesIt()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_EXTRACT_ACHIEVE, (body, session) =>
        {
            AchieveList finished = new AchieveList();
            foreach (Achieve_Request r in Server.Read<AchieveList_Request>(body).list)
            {
                AchieveData d = new AchieveData();
                d.templateidx = r.templateidx;
                finished.list.Add(d);
            }
            return Server.Reply(finished);
        });
        AchievementControllerMG achievements = (AchievementControllerMG)Singleton<GlobalMG>.Ins.m_AchievementController;
        // Achievement 2 wants more than 10 kills: 10 ask nothing, one more asks for it.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, 10);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, 1);
        Assert.True(GameHost.Frames(() => achievements.GetNotAwardAchievementNum() == 1));

        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_EXTRACT_ACHIEVE));
        Assert.Equal(11, achievements.GetAchieveConditionDataStore().killedMonsterNum);
        Assert.Contains(achievements.GetCurrentShowAchievementData(), a => a.id == 2 && a.hasFinished);
    }

    [Fact]
    public void F22_FriendsOpenOnTheRecommendedRolesOneIsAddedGivesEnergyAndIsPraisedForGold()
    {
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            s.World.Give(p, s.World.GoldTid, 100);
            s.World.Give(p, s.World.EnergyTid, 10);
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        TapMenuItem(4);
        // No friends yet: the panel asks for the recommended roles, the stand-in's own among them.
        string added = "FriendAddPanel(Clone)/Scroll/Grid/FriendAddItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(added) != null));
        Assert.Equal("Aldric", GameObject.Find(added + "/Name").GetComponent<UILabel>().text);
        TapLive(added + "/AddFriendBtn");
        string row = "FriendPanel(Clone)/Scroll/Grid/FriendItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(row) != null));
        Assert.Equal("Aldric", GameObject.Find(row + "/Name").GetComponent<UILabel>().text);

        IPlayDataController data = Singleton<GlobalMG>.Ins.m_PlayDataController;
        int energy = data.GetCurrencyNum(ResourceType.ENERGY);
        TapLive(row + "/SendEnergyBtn");
        Assert.True(GameHost.Frames(() => data.GetCurrencyNum(ResourceType.ENERGY) == energy + 2));
        // The praise costs 100 gold and brings 10 back.
        TapLive(row + "/PraiseBtn");
        Assert.True(GameHost.Frames(() => data.GetCurrencyNum(ResourceType.GOLD) == 10));
        GameServer.Player aldric = server.World.RoleNamed("Aldric");
        Assert.True(GameHost.Frames(() => aldric.BePraised == 1));
        Assert.True(Singleton<DataCenter>.Ins.m_FriendData.isFriendHasBePraised(aldric.Uid));

        // A name that no role has: the stand-in answers 1051 and no add panel opens.
        TapLive("FriendAddPanel(Clone)/BackBtn");
        TapLive("FriendPanel(Clone)/NameInput");
        GameObject.Find("FriendPanel(Clone)/NameInput").GetComponent<UIInput>().text = "Nobody";
        TapLive("FriendPanel(Clone)/SearchBtn");
        GameHost.Settle(server);
        Assert.Null(GameObject.Find(added));
        GameObject.Find("FriendPanel(Clone)/NameInput").GetComponent<UIInput>().text = "Brina";
        TapLive("FriendPanel(Clone)/SearchBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(added + "/Name") != null && GameObject.Find(added + "/Name").GetComponent<UILabel>().text == "Brina"));
    }

    [Fact]
    public void F25_MailOpensOnTheWelcomeMailWhoseTakingPaysItsGoldAndRemovesIt()
    {
        Server server = GameHost.Boot();
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mEmailItemList.Count == 1));
        TapMenuItem(6);
        Assert.True(GameHost.Frames(() => GameObject.Find("MailPanel(Clone)/MailList/Grid/MailLogItem(Clone)") != null));
        Assert.Equal("Aldric", GameObject.Find("MailPanel(Clone)/InfoArea/Sender").GetComponent<UILabel>().text);

        GameHost.Tap("MailPanel(Clone)/InfoArea/AwardBtn");
        Assert.True(GameHost.Frames(() => Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) == 100));
        Assert.True(GameHost.Frames(() => GameObject.Find("AwardPopBox(Clone)") != null));
        Assert.Null(GameObject.Find("MailPanel(Clone)/MailList/Grid/MailLogItem(Clone)"));
        Assert.True(GameObject.Find("MailPanel(Clone)/NoMailLabel").GetComponent<UILabel>().enabled);
        Assert.Empty(server.World.Players[GameHost.Login.loginInfo.u_id].Mails.list);
    }

    /// <summary>A second player beside the tested one: a guest connected to the stand-in, logged in and given a role.</summary>
    static NetworkStream Neighbour(Server server, string name)
    {
        NetworkStream link = new TcpClient("127.0.0.1", server.Port).GetStream();
        LoginVisitor_Request login = new LoginVisitor_Request();
        login.deviceid = name;
        Send(link, NetProtocol.CP_LOGIN_VISITOR, login);
        Assert.True(GameHost.Frames(() => { lock (server.World) return server.World.FindByName(name) != null; }));
        lock (server.World)
            server.World.CreateRole(server.World.FindByName(name), name);
        return link;
    }

    static void Send(NetworkStream link, NetProtocol cmd, object message)
    {
        byte[] body = null;
        ProtoBuf.SerializerFunc.Serialize<object>(ref body, message);
        byte[] packet = new byte[Server.HeadLength + body.Length];
        BitConverter.GetBytes((ushort)body.Length).CopyTo(packet, 0);
        BitConverter.GetBytes((ushort)cmd).CopyTo(packet, 2);
        BitConverter.GetBytes(1u).CopyTo(packet, 12);
        body.CopyTo(packet, Server.HeadLength);
        link.Write(packet, 0, packet.Length);
    }

    [Fact]
    public void F24_ChatShowsTheLinesOfAPlayerBesideAndSendsOwnButNotAForbiddenWord()
    {
        Server server = GameHost.Boot();
        NetworkStream neighbour = Neighbour(server, "Nell");
        TapLive("MainScene(Clone)/ChatBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("ChatPanelPro(Clone)/Chat/SubmitBtn") != null));

        ChatProtocol.ChatToLocal_Request line = new ChatProtocol.ChatToLocal_Request();
        line.local = (int)TalkLocalType.Talk_Local_Public;
        line.message = "hello from next door";
        Send(neighbour, NetProtocol.TP_TALK_LOCAL, line);
        string html = "ChatPanelPro(Clone)/Chat/Scroll/Html";
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("hello from next door")));

        // Her name opens the contact box; a private line to her is taken (she is connected).
        TapLive(html + "/name");
        TapLive(html + "/ChatContactPanel(Clone)/Grid/SendMsgBtn");
        GameObject.Find("ChatPanelPro(Clone)/Chat/InputPrivate").GetComponent<UIInput>().text = "psst";
        TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("psst")));
        Assert.Equal(server.World.FindByName("Nell").Uid, GameHost.Sent<ChatProtocol.ChatToRole_Request>(server, NetProtocol.TP_TALK_ROLE).uid);

        // Back on the public tab, a line with a word of the KeyWord table is stopped with its message; a good one goes and shows.
        TapLive("ChatPanelPro(Clone)/Chat/Tags/Public");
        UIInput input = GameObject.Find("ChatPanelPro(Clone)/Chat/Input").GetComponent<UIInput>();
        input.text = "you badword";
        TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        input.text = "hi Nell";
        TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("hi Nell")));
        Assert.Equal("hi Nell", GameHost.Sent<ChatProtocol.ChatToLocal_Request>(server, NetProtocol.TP_TALK_LOCAL).message);
        Assert.DoesNotContain("badword", GameObject.Find(html).GetComponent<NGUIHTML>().html);
    }

    [Fact]
    public void F23_GuildListLeadsToFoundingOneWhoseNameMustBeLongEnoughAndAGiftAddsContribution()
    {
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            p.Role.mclevel = 5;
            p.Role.viplevel = 1;
            s.World.Give(p, s.World.GoldTid, 10000);
            s.World.Give(p, s.World.TokenTid, 100);
            s.World.Give(p, 2001, 3);
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        // No button of the menu calls the guild's entry (the vertical menu has no items): the test calls it.
        Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Guild_Clicked();
        string row = "GuildRankingPanel(Clone)/List/GuildItemNode/GuildItemArea(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(row + "/GuildNameText") != null
            && GameObject.Find(row + "/GuildNameText").GetComponent<UILabel>().text == "Dawnguard"));
        Assert.Equal("Aldric", GameObject.Find(row + "/ChairmanText").GetComponent<UILabel>().text);

        TapLive("GuildRankingPanel(Clone)/CreateBtn");
        TapLive("CreateGuildPanel(Clone)/ButtonNode");
        UIInput name = GameObject.Find("CreateGuildPanel(Clone)/CreateNode/InputText").GetComponent<UIInput>();
        name.text = "Oa";
        TapLive("CreateGuildPanel(Clone)/ButtonNode");
        GameHost.Settle(server);
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_CREATE_GUILD));
        name.text = "Oaks";
        TapLive("CreateGuildPanel(Clone)/ButtonNode");
        Assert.True(GameHost.Frames(() => GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/GuildNameText") != null
            && GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/GuildNameText").GetComponent<UILabel>().text == "Oaks"));
        Assert.Equal(0, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));

        TapLive("GuildDetailPanel(Clone)/RightTopNode/ActivityNode/PresentButton");
        TapLive("GuildPresentPanel(Clone)/Item0/0");
        TapLive("GuildPresentPanel(Clone)/PresentButton");
        Assert.True(GameHost.Frames(() => GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/ContributeValue").GetComponent<UILabel>().text == "30"));
        Assert.Equal(30, server.World.Guilds.Find(g => g.Info.guildname == "Oaks").Info.guildexp);
    }

    [Fact]
    public void SignListIsKeptAndALoginRewardClaimPaysAndNamesItsDay()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_SIGN, (body, session) =>
        {
            SignList signs = new SignList();
            Sign day = new Sign();
            day.templateidx = 1;
            signs.list.Add(day);
            return Server.Reply(signs);
        });
        server.Register(NetProtocol.CP_EXTRACT_LOGINREWARD, (body, session) =>
            Server.Read<int>(body) == 3 ? Server.Reply(Items(1, 120600001, 20)) : Server.Error(1));
        int claimed = 0;
        Callback<int> onClaimed = day => claimed = day;
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.On_Get_Running_Login_Reward, onClaimed);

        // As MenuGameState asks for the sign-in list on entering the menu.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_SIGN);
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_SignListData != null));
        Assert.Equal(1, Singleton<DataCenter>.Ins.m_SignListData.list[0].templateidx);

        // RunningDaysLoginItemLogic sends the day number; a refused day pays nothing.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_LOGINREWARD, 2);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_LOGINREWARD, 3);
        Assert.True(GameHost.Frames(() => claimed != 0));
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.On_Get_Running_Login_Reward, onClaimed);
        Assert.Equal(3, claimed);
        Assert.Equal(20, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));
    }

    static Cmd.NewActivityCondition Condition(int count)
    {
        Cmd.NewActivityCondition c = new Cmd.NewActivityCondition();
        c.type = 22;
        c.target.Add(0);
        c.finish_value = 10;
        c.count = count;
        return c;
    }

    [Fact]
    public void NewActivityLoadsInProgressTheServerPushCompletesItAndItsRewardPays()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_NEW_ACTIVITY, (body, session) =>
        {
            ActivityInfo_Response info = new ActivityInfo_Response();
            Cmd.NewActivityConf conf = new Cmd.NewActivityConf();
            conf.tid = 7;
            conf.title_type = 1;
            conf.condition_list.Add(Condition(0));
            info.activity_conf_list.Add(conf);
            Cmd.NewActivityState doing = new Cmd.NewActivityState();
            doing.tid = 7;
            doing.state = 1;
            doing.condition_list.Add(Condition(4));
            info.activity_list.Add(doing);
            return Server.Reply(info);
        });
        server.Register(NetProtocol.CP_RECV_NEW_ACTIVITY_REWARD, (body, session) => Server.Reply(Items(1, 120600001, 40)));
        int rewarded = 0;
        Callback<int> onReward = tid => rewarded = tid;
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_New_Activity_Award_Success, onReward);

        // As MenuGameState asks on entering the menu (no body: no panel is opened).
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_NEW_ACTIVITY);
        Assert.True(GameHost.Frames(() => Singleton<NewActivityMG>.Ins.getConfigById(7) != null));
        Assert.False(Singleton<NewActivityMG>.Ins.isActivityCompletely(7));
        Assert.Equal(4, Singleton<NewActivityMG>.Ins.getConfigById(7).ConditionList[0].currentValue);

        // The server's push of the new state, as the network hands it on.
        Cmd.NewActivityState done = new Cmd.NewActivityState();
        done.tid = 7;
        done.state = 2;
        done.condition_list.Add(Condition(10));
        byte[] push = null;
        ProtoBuf.SerializerFunc.Serialize<object>(ref push, done);
        new CP_SYNC_NEW_ACTIVITY_STATE_Handler().HandleMsg(0, push);
        Assert.True(Singleton<NewActivityMG>.Ins.hasCompletelyNewActivity());

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_RECV_NEW_ACTIVITY_REWARD, 7);
        Assert.True(GameHost.Frames(() => rewarded == 7));
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_New_Activity_Award_Success, onReward);
        Assert.Equal(40, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));
    }

    [Fact]
    public void RechargeOrderGoesToTheStoreWhichNeverAnswersSoNothingIsCredited()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_PLATFORM_ORDER, (body, session) =>
        {
            BusinessOrder_Request req = Server.Read<BusinessOrder_Request>(body);
            BusinessOrder_Response order = new BusinessOrder_Response();
            order.order = "order-1";
            order.productidx = req.productidx;
            order.goodsidx = req.goodsidx;
            order.goodscount = req.goodscount;
            return Server.Reply(order);
        });
        bool charged = false;
        Callback onCharged = () => charged = true;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Charge_Token_Success, onCharged);
        // The recharge item's data as the charge panel sets it (its prefab's parts are engine content: kept inactive).
        GameObject item = new GameObject("ChargeItem");
        item.SetActive(false);
        ChargeItemSlot slot = item.AddComponent<ChargeItemSlot>();
        slot.mChargeData = new ChargeData();
        slot.mChargeData.ID = 1;
        slot.mChargeData.IDString = "token_60";
        slot.mChargeData.RechargeName = "token_60";
        slot.mChargeData.Currency = "USD";

        // A tap on a recharge item of the charge panel: the order is made, then the purchase goes to Google Play.
        Singleton<GlobalMG>.Ins.m_ChargeController.ChargeSelectItem(slot);
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_PLATFORM_ORDER) > 0));
        GameHost.Frames(() => false, 100);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Charge_Token_Success, onCharged);

        Assert.False(GameHost.Count(server, NetProtocol.CP_PLATFORM_CHECK) > 0);
        Assert.False(charged);
        Assert.Equal(0, Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel);
        Assert.Equal(0, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN));

        // The role's first-recharge list names the packs already bought once.
        Singleton<GlobalMG>.Ins.m_ChargeController.setChargeFirstInfo(new System.Collections.Generic.List<int> { 1 });
        Assert.False(Singleton<DataCenter>.Ins.m_ChargeList[0].IsFirstCharge);
    }

    [Fact]
    public void EnergyBoughtWithTokensIsConfirmedOnlyOnSuccessAndItsCapFollowsTheVipLevel()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_VIP, (body, session) =>
        {
            VIPData vip = new VIPData();
            vip.energycount = 1;
            return Server.Reply(vip);
        });
        server.Register(NetProtocol.CP_BUY_VIPENERGY, (body, session) => Server.Error(1));
        VIPData loaded = null;
        int bought = 0;
        Callback<VIPData> onVip = v => loaded = v;
        Callback onBought = () => bought++;
        Singleton<NotificationMG>.Ins.AddListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, onVip);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.VIP_Buy_Energy_Success, onBought);

        // As EnergyChargePanelLogic asks: the VIP data, then the purchase (refused, then granted).
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_VIP, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_VIPENERGY, null);
        Assert.True(GameHost.Frames(() => loaded != null && GameHost.Count(server, NetProtocol.CP_BUY_VIPENERGY) == 1));
        GameHost.Frames(() => false, 10);
        Assert.Equal(0, bought);
        server.Register(NetProtocol.CP_BUY_VIPENERGY, (body, session) => Server.Reply(null));
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_VIPENERGY, null);
        Assert.True(GameHost.Frames(() => bought == 1));
        Singleton<NotificationMG>.Ins.RemoveListener<VIPData>(AllEvent.VIP_Recieve_VIP_Data, onVip);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.VIP_Buy_Energy_Success, onBought);
        Assert.Equal(1, loaded.energycount);

        // The number of purchases a day comes from the Vip row of the player's level.
        Assert.Equal(2, Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BuyPhysicalTimes));
        Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel = 1;
        Assert.Equal(3, Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BuyPhysicalTimes));
    }

    [Fact]
    public void EveryEventTypeWithAFactoryBuildsAStartedTrackerWatchingAGameEvent()
    {
        GameHost.BootToLogin();
        int built = 0;
        foreach (GameEventType type in Enum.GetValues(typeof(GameEventType)))
        {
            if (Type.GetType(type + "LogicFactory, Assembly-CSharp") == null)
                continue;
            // As UnLockMG/QuestMG/NewActivityMG do: build from the type, start with no progress, unregistered.
            EventLogic logic = Singleton<GameEventMG>.Ins.GetEventLogicByType((int)type, 0, int.MaxValue);
            logic.Accept(0, type, null, null, false);
            // A tracker watches its own event unless it names a related one (OwnFriends watches AddFriends).
            Assert.NotEqual(GameEventType.Default, logic._InterestingEvent);
            Assert.True(Enum.IsDefined(typeof(GameEventType), logic._InterestingEvent));
            Assert.False(logic._DeleteMark);
            built++;
        }
        Assert.Equal(46, built);
    }

    [Fact]
    public void TrainingCampIsDormantAndItsLoadReplyKeepsNothing()
    {
        Server server = GameHost.BootToLogin();
        // Nothing in the program sends CP_LOAD_BCAMP or opens the camp panel; its reply, as the network hands it on:
        Bcamp_Response camp = new Bcamp_Response();
        camp.bcampnum = 3;
        byte[] body = null;
        ProtoBuf.SerializerFunc.Serialize<object>(ref body, camp);
        new CP_LOAD_BCAMP_Handler().HandleMsg(0, body);
        Assert.Null(Singleton<DataCenter>.Ins.m_NewbieTrainingLogicData);
        Assert.False(GameHost.Count(server, NetProtocol.CP_LOAD_BCAMP) > 0);
    }
}
