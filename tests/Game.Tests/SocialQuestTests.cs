using System;
using System.Linq;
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

    static ChatProtocol.ChatToLocal_Response Said(TalkLocalType where, int uid, int time)
    {
        ChatProtocol.ChatToLocal_Response line = new ChatProtocol.ChatToLocal_Response();
        line.local = (int)where;
        line.uid = uid;
        line.rolename = "r" + uid;
        line.message = "hello";
        line.updatetime = time;
        return line;
    }

    static AllRankingData Ranked(int uid, int rank)
    {
        AllRankingData d = new AllRankingData();
        d.uid = uid;
        d.herotid = 100100001;
        d.ranking = rank;
        d.rolename = "r" + uid;
        return d;
    }

    [Fact]
    public void RankingLoadsOwnRankThenTheListThenTheTopThreeHeroes()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_RANKING, (body, session) =>
        {
            AllRankingList list = new AllRankingList();
            AllRanking_Request req = Server.Read<AllRanking_Request>(body);
            if (req.isself == 2)
                list.list.Add(Ranked(7, 5));
            else
                for (int i = 1; i <= (req.type == 3 ? 3 : 2); i++)
                    list.list.Add(Ranked(i, i));
            return Server.Reply(list);
        });
        // As RankPanelLogic.SelectType(2) asks for the power board.
        AllRanking_Request first = new AllRanking_Request();
        first.type = 3;
        first.isself = 2;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<AllRanking_Request>(NetProtocol.CP_LOAD_RANKING, first);
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_HEROS_ITEMS) > 0));

        RankingUiData data = Singleton<DataCenter>.Ins.mRankingData;
        Assert.Equal(5, data.MyselfRankList[2].ranking);
        Assert.Equal(new[] { 1, 2, 3 }, data.mRankList[2].Select(d => d.uid));
        Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_LOAD_RANKING));
        // The stand-in has no equipment to give: the board keeps an empty list for the top three.
        Assert.True(GameHost.Frames(() => data.mEquipItemList[2] != null));

        // A board of fewer than three cannot fill the top three: the load is reported failed.
        bool failed = false;
        Callback onFail = () => failed = true;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Ranking_Load_All_Fail, onFail);
        first.type = 4;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<AllRanking_Request>(NetProtocol.CP_LOAD_RANKING, first);
        Assert.True(GameHost.Frames(() => failed));
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Ranking_Load_All_Fail, onFail);
        Assert.Equal(2, data.mRankList[3].Count);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_HEROS_ITEMS));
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
    public void FriendFoundByNameIsAddedUpToTheVipCap()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_FIND_ROLE, (body, session) =>
        {
            SimpleRole_List found = new SimpleRole_List();
            SimpleRole role = new SimpleRole();
            role.uid = 42;
            role.rolename = Server.Read<CreateRole_Request>(body).name;
            found.list.Add(role);
            return Server.Reply(found);
        });
        FriendControllerMG friends = (FriendControllerMG)Singleton<GlobalMG>.Ins.m_FriendController;
        SimpleRole_List result = null;
        friends.SearchFriendByName("bob", list => result = list);
        Assert.True(GameHost.Frames(() => result != null));
        Assert.Equal("bob", result.list[0].rolename);

        bool added = false;
        friends.AddNewFriend(result.list[0], () => added = true);
        Assert.True(GameHost.Frames(() => added));
        Assert.True(Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(42));

        // VIP 0 allows 20 friends (Vip.Uppelimitoffriends): at 20 no request goes out.
        for (int uid = 100; Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count < 20; uid++)
            Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Add(uid, new SimpleRole());
        friends.AddNewFriend(7, null);
        GameHost.Frames(() => false, 10);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_ADD_FRIEND));
    }

    [Fact]
    public void PraiseNeedsGoldAndNamesTheFriendAndTheEnergyGiftPaysOut()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_ROLE_PRAISE, (body, session) => Server.Reply(Items(1, 120600001, 10)));
        server.Register(NetProtocol.CP_AWARD_FRIENDSENERGY, (body, session) => Server.Reply(Items(1, 120600001, 50)));
        Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Add(42, new SimpleRole());
        FriendControllerMG friends = (FriendControllerMG)Singleton<GlobalMG>.Ins.m_FriendController;
        int praised = 0;
        Callback<int> onPraised = uid => praised = uid;
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Friend_Praise_Success, onPraised);

        // FriendPraiseCost is 100 gold: with 99 nothing is sent.
        Give(1, 120600001, 99);
        friends.PraiseFriend(42);
        GameHost.Frames(() => false, 10);
        Assert.False(GameHost.Count(server, NetProtocol.CP_ROLE_PRAISE) > 0);
        Give(1, 120600001, 1);
        friends.PraiseFriend(42);
        Assert.True(GameHost.Frames(() => praised == 42));
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Friend_Praise_Success, onPraised);

        // The gift button of the friend panel (OnGetPrizeBtnClicked) sends CP_AWARD_FRIENDSENERGY with no body.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_AWARD_FRIENDSENERGY, null);
        Assert.True(GameHost.Frames(() => Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) == 160));
    }

    [Fact]
    public void MailLoadsOldestFirstAndItsClaimAddsTheAttachment()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_EMAIL, (body, session) =>
        {
            EmailList_Response mails = new EmailList_Response();
            foreach (int t in new[] { 300, 100, 200 })
            {
                Email_Response mail = new Email_Response();
                mail.emailidx = "m" + t;
                mail.timestamp = t;
                mails.list.Add(mail);
            }
            return Server.Reply(mails);
        });
        server.Register(NetProtocol.CP_EMAIL_ITEMS, (body, session) =>
            Server.Read<EmailIdx_Request>(body).emailidx == "m100" ? Server.Reply(Items(5, 120600001, 30)) : Server.Error(1));
        // As MenuGameState.updateInformation does on entering the menu.
        Singleton<GlobalMG>.Ins.m_MainScene.LoadEmailMessageWithSrv();
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mEmailItemList.Count == 3));
        Assert.Equal(new[] { "m100", "m200", "m300" }, Singleton<DataCenter>.Ins.mEmailItemList.Select(m => m.emailidx));

        // MailUiLogic.awardClick; a refused claim adds nothing.
        EmailIdx_Request claim = new EmailIdx_Request();
        claim.emailidx = "m999";
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_EMAIL_ITEMS, claim);
        claim = new EmailIdx_Request();
        claim.emailidx = "m100";
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_EMAIL_ITEMS, claim);
        Assert.True(GameHost.Frames(() => Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) == 30));
        Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_EMAIL_ITEMS));
    }

    [Fact]
    public void ChatPollOverTheMainLinkFilesWorldPublicAndPrivateLinesButNotOwn()
    {
        Server server = GameHost.BootToLogin();
        Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = 9;
        server.Register(NetProtocol.CP_LOAD_TALK, (body, session) =>
        {
            ChatProtocol.ChatRecord_List record = new ChatProtocol.ChatRecord_List();
            record.locallist.Add(Said(TalkLocalType.Talk_Local_World, 5, 300));
            record.locallist.Add(Said(TalkLocalType.Talk_Local_Public, 6, 100));
            record.locallist.Add(Said(TalkLocalType.Talk_Local_Public, 9, 200));
            ChatProtocol.ChatToRole_Response whisper = new ChatProtocol.ChatToRole_Response();
            whisper.uid = 7;
            whisper.rolename = "r7";
            whisper.message = "psst";
            record.rolelist.Add(whisper);
            return Server.Reply(record);
        });
        bool? worldSent = null;
        Callback<bool> onTalk = ok => worldSent = ok;
        Singleton<NotificationMG>.Ins.AddListener<bool>(AllEvent.Chat_Talk_Local_Success, onTalk);

        // MainSceneUiScript.getNewMessage polls with the time of the last line read.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_TALK, ChatMsgController.instance.lastTimeMsgYouRead());
        Assert.True(GameHost.Frames(() => ChatMsgController.instance.lastTimeMsgYouRead() == 300));
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_LOAD_TALK));
        Assert.Single(ChatMsgController.instance.GetMsgRecord(TalkLocalType.Talk_Local_World));
        Assert.Single(ChatMsgController.instance.GetMsgRecord(TalkLocalType.Talk_Local_Public));
        Assert.Single(ChatMsgController.instance.GetMsgRecord(TalkLocalType.Talk_Local_None));
        Assert.Equal(1, ChatMsgController.instance.GetPrivateMsgNum());

        // ChatAreaUILogic sends a world line on CP_TALK_WORLD; a refusal reports failure.
        server.Register(NetProtocol.CP_TALK_WORLD, (body, session) => Server.Error(1));
        ChatProtocol.ChatToLocal_Request line = new ChatProtocol.ChatToLocal_Request();
        line.message = "hi";
        line.local = (int)TalkLocalType.Talk_Local_World;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChatProtocol.ChatToLocal_Request>(NetProtocol.CP_TALK_WORLD, line);
        Assert.True(GameHost.Frames(() => worldSent.HasValue));
        Singleton<NotificationMG>.Ins.RemoveListener<bool>(AllEvent.Chat_Talk_Local_Success, onTalk);
        Assert.False(worldSent.Value);
        // The chat server's own link is never opened: the keep-alive goes nowhere.
        BaseMonoMG<NetMG>.Ins.SendToChatSrv<object>(NetProtocol.TP_USER_KEEPALIVE, null);
        GameHost.Frames(() => false, 5);
        Assert.False(GameHost.Count(server, NetProtocol.TP_USER_KEEPALIVE) > 0);
    }

    [Fact]
    public void OwnGuildIsLoadedFromTheServerAndAMemberCannotApplyElsewhere()
    {
        Server server = GameHost.BootToLogin();
        server.Register(NetProtocol.CP_LOAD_ROLEGUILD, (body, session) =>
        {
            RoleGuild_Response mine = new RoleGuild_Response();
            mine.guildidx = 3;
            mine.guildpost = 1;
            mine.contribution = 50;
            return Server.Reply(mine);
        });
        server.Register(NetProtocol.CP_LOAD_GUILDLIST, (body, session) =>
        {
            GuildList guilds = new GuildList();
            for (int i = 0; i < Server.Read<GuildList_Request>(body).num; i++)
                guilds.list.Add(new Guild_Response());
            return Server.Reply(guilds);
        });
        GuildDataCenter guild = Singleton<DataCenter>.Ins.m_GuildData;
        Assert.True(guild.EnableApplyJoinGuild(8));

        // As MenuGameState and RuningdaysData.ShowGuildPanel ask for it.
        guild.LoadMyGuildDataFromSrv();
        Assert.True(GameHost.Frames(() => guild.HasReceiveMyGuildData));
        Assert.True(guild.IsJoinGuild());
        Assert.Equal(3, guild.GetGuildID());
        Assert.Equal(50, guild.Contribution);
        Assert.False(guild.EnableApplyJoinGuild(8));
        Assert.Equal(20, guild.GetMemberLimit(1));

        // GuildRankingLogic pages the guild list ten at a time.
        GuildList page = null;
        guild.LoadGuildListData(0, 10, list => page = list);
        Assert.True(GameHost.Frames(() => page != null));
        Assert.Equal(10, page.list.Count);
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
}
