using System;
using System.Linq;
using System.Net.Sockets;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Friends, ranking, mail, chat and guild: the program booted by GameHost against the game server's stand-in,
/// each job driven through the manager or handler that its panel calls.
/// </summary>
[Collection("Engine")]
public class SocialQuestTests
{
    /// <summary>Opens the main menu's top-right menu and taps its item <paramref name="n"/>.</summary>
    static void TapMenuItem(int n)
    {
        GameHost.TapLive("MainScene(Clone)/RightTopMenu/Menu");
        GameHost.TapLive("MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem" + n + "/ItemBtn");
    }

    /// <summary>Opens the ranking (the menu's item 5) and waits for its level board, the stand-in's Aldric first.</summary>
    static void OpenRankingOnTheLevelBoard()
    {
        TapMenuItem(5);
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/First/Name") != null
            && GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text == "Aldric"));
    }

    [Fact]
    public void RankingOpensOnTheLevelBoardOfTheStandInsRolesAndTheGoldBoardPlacesTheRichPlayerFirst()
    {
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            s.World.Give(p, s.World.GoldTid, 6000);
            LevelModes.Tower(p, 130000002).appraise = 3;
            p.Achieve.consumetoken = 50;
            s.World.AddHero(p, 100100002);
            p.Teams[TeamType.TEAM_TYPE_NORMAL].sit_2 = 100100002;
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        TapMenuItem(5);
        // The level board: the stand-in's three roles and the player, who has passed 1-2 as Brina has, best first.
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/List/Grid/RankingItem(Clone)/Name") != null
            && GameObject.Find("RankingPanel(Clone)/List/Grid/RankingItem(Clone)/Name").GetComponent<UILabel>().text == "Corwin"
            && GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text == "Aldric"));
        Assert.Contains(GameObject.Find("RankingPanel(Clone)/MyRank/RankNum").GetComponent<UILabel>().text, new[] { "2", "3" });

        GameHost.TapLive("RankingPanel(Clone)/Types/GoldRank");
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text == "Oldhand"));
        Assert.Equal("1", GameObject.Find("RankingPanel(Clone)/MyRank/RankNum").GetComponent<UILabel>().text);
        Assert.Equal("Corwin", GameObject.Find("RankingPanel(Clone)/List/Grid/RankingItem(Clone)/Name").GetComponent<UILabel>().text);
        // An entry shows that role's team, asked for as a team to view (not a fight's).
        GameHost.TapLive("RankingPanel(Clone)/List/Grid/RankingItem(Clone)");
        Assert.True(GameHost.Frames(() => GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Hp") != null
            && GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Hp").GetComponent<UILabel>().text != ""));
        GameHost.TapLive("TeamInforPanel(Clone)/BackBtn");
        // The player's own row (fourth of the tokens used) shows the player's team; its second hero, who wears nothing, is
        // shown by its head.
        GameHost.TapLive("RankingPanel(Clone)/Types/ConsumedRank");
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/List/Grid/RankingItem(Clone)/Name").GetComponent<UILabel>().text == "Oldhand"));
        GameHost.TapLive("RankingPanel(Clone)/List/Grid/RankingItem(Clone)");
        Func<string> name = () => GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Name") == null ? "" : GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Name").GetComponent<UILabel>().text;
        Assert.True(GameHost.Frames(() => name().Contains("Knight")));
        GameHost.TapLive("TeamInforPanel(Clone)/TeamList/Hero2");
        Assert.True(GameHost.Frames(() => name().Contains("Mage")));
        Assert.Equal("120", GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Atk").GetComponent<UILabel>().text);

        // The Mage taken out of the line-up changes the menu's fighting capacity, which the menu reports once shown again
        // (CP_SYNC_FTCAP): the role keeps it, and the capacity board places the role by it.
        GameHost.TapLive("TeamInforPanel(Clone)/BackBtn");
        GameHost.TapLive("RankingPanel(Clone)/BackBtn");
        GameHost.TapLive("MainScene(Clone)/Scene/Wujinzhita");
        const string node = "LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/Node1";
        Assert.True(GameHost.Frames(() => GameObject.Find(node) != null && GameObject.Find(node + "/Label").GetComponent<UILabel>().text == "1"));
        GameHost.Tap(node);
        GameHost.TapLive("LevelInforPanel(Clone)/BtnLevelEnter");
        GameHost.TapLive("EditRoleQueue(Clone)/OutFight/HeroAvatarSlot2");
        GameHost.TapLive("EditRoleQueue(Clone)/CloseBtn");
        GameHost.TapLive("LevelInforPanel(Clone)/BackBtn");
        GameHost.TapLive("LevelPanel(Clone)/BtnBack");
        GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
        int capacity = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity;
        Assert.True(GameHost.Frames(() => me.Role.ftcapacity == capacity));
        TapMenuItem(5);
        GameHost.TapLive("RankingPanel(Clone)/Types/FightRank");
        Assert.True(GameHost.Frames(() => GameObject.Find("RankingPanel(Clone)/First/Name").GetComponent<UILabel>().text == me.Role.rolename));
        Assert.Equal("1", GameObject.Find("RankingPanel(Clone)/MyRank/RankNum").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ACachedBoardIsAskedForAgainOnceItsTwoHoursHavePassed()
    {
        Server server = GameHost.Boot();
        Func<int> asked = () => server.Received.Count(r => r.Key == NetProtocol.CP_LOAD_RANKING && Server.Read<AllRanking_Request>(r.Value).isself == 2);
        OpenRankingOnTheLevelBoard();
        // The level board picked again within its two hours is the cached one; once they have passed, it is asked for.
        GameHost.TapLive("RankingPanel(Clone)/Types/LevelRank");
        GameHost.Settle(server);
        Assert.Equal(1, asked());
        Singleton<DataCenter>.Ins.mRankingData.UpdateRankTimeCounter = 1;
        GameHost.Frames(() => false, 60);
        GameHost.TapLive("RankingPanel(Clone)/Types/LevelRank");
        Assert.True(GameHost.Frames(() => asked() == 2));
    }

    [Fact]
    public void TheTopThreeAttackOnceInTenSecondsHoweverOftenTheBoardIsSwitched()
    {
        GameHost.Boot();
        OpenRankingOnTheLevelBoard();
        // Three boards shown, two seconds apart: the level board, the gold board, the level board again (from the cache).
        foreach (string type in new[] { "GoldRank", "LevelRank" })
        {
            GameHost.Frames(() => false, 60);
            GameHost.TapLive("RankingPanel(Clone)/Types/" + type);
        }
        // Twenty seconds: a hero's attack three seconds after the last board, and one ten seconds later.
        int attacks = 0;
        var was = new System.Collections.Generic.Dictionary<DBAnimator, string>();
        GameHost.Frames(() =>
        {
            foreach (DBAnimator a in GameObject.Find("RankingPanel(Clone)").GetComponentsInChildren<DBAnimator>())
            {
                if (a.currentAnimName == "attack1" && (!was.ContainsKey(a) || was[a] != "attack1"))
                    attacks++;
                was[a] = a.currentAnimName;
            }
            return false;
        }, 600);
        Assert.Equal(2, attacks);
    }

    [Fact]
    public void ABoardOfFewerThanThreeRolesShowsItsNoticeAgainWhenItIsPickedAgain()
    {
        // Only the player has spent tokens: that board lists one role, which the panel can't show.
        GameHost.EnterWithRole((s, p) =>
        {
            s.World.Roles().ForEach(r => r.Achieve.consumetoken = 0);
            p.Achieve.consumetoken = 50;
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        OpenRankingOnTheLevelBoard();
        Assert.Empty(GameHost.Thrown(() =>
        {
            foreach (string type in new[] { "ConsumedRank", "LevelRank", "ConsumedRank" })
            {
                GameHost.TapLive("RankingPanel(Clone)/Types/" + type);
                Assert.True(GameHost.Frames(() => (GameObject.Find("RankingPanel(Clone)/Notice") != null) == (type == "ConsumedRank")));
            }
        }));
    }

    [Fact]
    public void FriendsOpenOnTheRecommendedRolesOneIsAddedGivesEnergyIsPraisedForGoldAndIsBeatenInAFight()
    {
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            s.World.Give(p, s.World.GoldTid, 100);
            s.World.Give(p, s.World.EnergyTid, 10);
            s.World.Give(p, 5001, 1);
            p.Heroes[0].herolv = 10;
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        TapMenuItem(4);
        // No friends yet: the panel asks for the recommended roles, the stand-in's own among them.
        string added = "FriendAddPanel(Clone)/Scroll/Grid/FriendAddItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(added) != null));
        Assert.Equal("Aldric", GameObject.Find(added + "/Name").GetComponent<UILabel>().text);
        GameHost.TapLive(added + "/AddFriendBtn");
        string row = "FriendPanel(Clone)/Scroll/Grid/FriendItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(row) != null));
        Assert.Equal("Aldric", GameObject.Find(row + "/Name").GetComponent<UILabel>().text);

        // His head shows his team: his hero, its level and stats.
        GameHost.TapLive(row + "/HeadBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Hp") != null
            && GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Hp").GetComponent<UILabel>().text != ""));
        Assert.Equal("1", GameObject.Find("TeamInforPanel(Clone)/TeamList/Hero1/LevlePanel/Label").GetComponent<UILabel>().text);
        Assert.Contains("Knight", GameObject.Find("TeamInforPanel(Clone)/HeroInfor/Name").GetComponent<UILabel>().text);
        GameHost.TapLive("TeamInforPanel(Clone)/BackBtn");

        IPlayDataController data = Singleton<GlobalMG>.Ins.m_PlayDataController;
        int energy = data.GetCurrencyNum(ResourceType.ENERGY);
        GameHost.TapLive(row + "/SendEnergyBtn");
        Assert.True(GameHost.Frames(() => data.GetCurrencyNum(ResourceType.ENERGY) == energy + 2));
        // The praise costs 100 gold and brings 10 back.
        GameHost.TapLive(row + "/PraiseBtn");
        Assert.True(GameHost.Frames(() => data.GetCurrencyNum(ResourceType.GOLD) == 10));
        GameServer.Player aldric = server.World.RoleNamed("Aldric");
        Assert.True(GameHost.Frames(() => aldric.BePraised == 1));
        Assert.True(Singleton<DataCenter>.Ins.m_FriendData.isFriendHasBePraised(aldric.Uid));

        // The fight: the line-up against his team (his hero at level 1, the player's at 10), fought to the win, whose panel
        // shows the 50 gold that the voucher (FriendFightItem) paid; its tap goes back to the friends.
        GameHost.TapLive(row + "/ChallangeBtn");
        string start = "EditYuanzhengRoleQueue(Clone)/StartBtn";
        Assert.True(GameHost.Frames(() => GameObject.Find(start) != null && UIEventListener.Get(GameObject.Find(start)).onClick != null
            && GameObject.Find(start).GetComponent<BoxCollider>().enabled));
        Assert.Equal("Aldric", GameObject.Find("EditYuanzhengRoleQueue(Clone)/Enemy/Name").GetComponent<UILabel>().text);
        GameHost.Tap(start);
        // The player's hero fights with its skill, as a player taps it.
        LevelModeTests.Fight("ChallengeWinPanel(Clone)", "ChallengeLosePanel(Clone)");
        Assert.True(GameHost.Frames(() => GameObject.Find("ChallengeWinPanel(Clone)/Decoration/RewardItem") != null
            && GameObject.Find("ChallengeWinPanel(Clone)/Decoration/RewardItem").transform.childCount == 1, 9000));
        Assert.Equal(1, GameHost.Sent<FriendPvPResult_Request>(server, NetProtocol.CP_FRIEND_PVP_RESULT).result);
        Assert.Equal(60, data.GetCurrencyNum(ResourceType.GOLD));
        Assert.Equal(0, data.GetItemNumByConfigId(5001));
        GameHost.Frames(() => false, 90);
        GameHost.Tap("ChallengeWinPanel(Clone)");
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE) && GameObject.Find(row + "/Name") != null));
        // The report: the stand-in's friend log, the energy taken and the praise given, in that order.
        GameHost.TapLive("FriendPanel(Clone)/ReportBtn");
        string report = "FriendReportPanel(Clone)/Scroll/Grid";
        Assert.True(GameHost.Frames(() => GameObject.Find(report) != null && GameObject.Find(report).transform.childCount == 6));
        Assert.Equal(new[] { string.Format(Localization.instance.Get("Friend_008"), "Aldric"), string.Format(Localization.instance.Get("Friend_015"), "Aldric") },
            Enumerable.Range(0, 2).Select(i => GameObject.Find(report).transform.GetChild(i).GetComponent<BattleReportItemLogic>().DescLabel.text));
        GameHost.TapLive("FriendReportPanel(Clone)/BackBtn");

        // A name that no role has: the stand-in answers 1051 and no add panel opens.
        GameHost.TapLive("FriendPanel(Clone)/NameInput");
        GameObject.Find("FriendPanel(Clone)/NameInput").GetComponent<UIInput>().text = "Nobody";
        GameHost.TapLive("FriendPanel(Clone)/SearchBtn");
        GameHost.Settle(server);
        Assert.Null(GameObject.Find(added));
        Assert.Equal(new[] { "No role has that name." }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        GameObject.Find("FriendPanel(Clone)/NameInput").GetComponent<UIInput>().text = "Brina";
        GameHost.TapLive("FriendPanel(Clone)/SearchBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(added + "/Name") != null && GameObject.Find(added + "/Name").GetComponent<UILabel>().text == "Brina"));

        // The game-event conditions: the friend added has achieved the daily "have a friend" (its event counted by the quests' event logic); the
        // quest panel's daily page claims its 20 gold from the stand-in.
        TapMenuItem(3);
        GameHost.TapLive("QuestPanel(Clone)/Tabs/TaskBtn");
        Func<QuestCellPanelUIScript> friendQuest = () => GameObject.Find("QuestPanel(Clone)/Scroll/QuestList").GetComponentsInChildren<QuestCellPanelUIScript>()
            .FirstOrDefault(c => c.QuestNameLabel.text == Localization.instance.Get("Quest_Name_3003"));
        Assert.True(GameHost.Frames(() => friendQuest() != null && friendQuest().AchieveBtn.activeSelf));
        int gold = data.GetCurrencyNum(ResourceType.GOLD);
        UICamera.Click(friendQuest().AchieveBtn);
        Assert.True(GameHost.Frames(() => data.GetCurrencyNum(ResourceType.GOLD) == gold + 20));
        Assert.Equal(80, server.World.Players[GameHost.Login.loginInfo.u_id].Count(server.World.GoldTid));
        Assert.Contains(3003, server.World.Players[GameHost.Login.loginInfo.u_id].Tasks.finishs);
    }

    [Fact]
    public void MailOpensOnTheWelcomeMailWhoseTakingPaysItsGoldAndRemovesIt()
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
    public void ChatShowsTheLinesOfAPlayerBesideAndSendsOwnButNotAForbiddenWord()
    {
        Server server = GameHost.Boot();
        NetworkStream neighbour = Neighbour(server, "Nell");
        GameHost.TapLive("MainScene(Clone)/ChatBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("ChatPanelPro(Clone)/Chat/SubmitBtn") != null));

        ChatProtocol.ChatToLocal_Request line = new ChatProtocol.ChatToLocal_Request();
        line.local = (int)TalkLocalType.Talk_Local_Public;
        line.message = "hello from next door";
        Send(neighbour, NetProtocol.TP_TALK_LOCAL, line);
        string html = "ChatPanelPro(Clone)/Chat/Scroll/Html";
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("hello from next door")));
        Assert.Contains("</a>: hello from next door", GameObject.Find(html).GetComponent<NGUIHTML>().html);

        // Her name opens the contact box; a private line to her is taken (she is connected).
        GameHost.TapLive(html + "/name");
        GameHost.TapLive(html + "/ChatContactPanel(Clone)/Grid/SendMsgBtn");
        GameObject.Find("ChatPanelPro(Clone)/Chat/InputPrivate").GetComponent<UIInput>().text = "psst";
        GameHost.TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("psst")));
        Assert.Equal(server.World.FindByName("Nell").Uid, GameHost.Sent<ChatProtocol.ChatToRole_Request>(server, NetProtocol.TP_TALK_ROLE).uid);

        // Back on the public tab, a line with a word of the KeyWord table is stopped with its message; a good one goes and shows.
        GameHost.TapLive("ChatPanelPro(Clone)/Chat/Tags/Public");
        UIInput input = GameObject.Find("ChatPanelPro(Clone)/Chat/Input").GetComponent<UIInput>();
        input.text = "you badword";
        GameHost.TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        Assert.Equal(new[] { "That line has a word that may not be sent." }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        input.text = "hi Nell";
        GameHost.TapLive("ChatPanelPro(Clone)/Chat/SubmitBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find(html).GetComponent<NGUIHTML>().html.Contains("hi Nell")));
        Assert.Equal("hi Nell", GameHost.Sent<ChatProtocol.ChatToLocal_Request>(server, NetProtocol.TP_TALK_LOCAL).message);
        Assert.DoesNotContain("badword", GameObject.Find(html).GetComponent<NGUIHTML>().html);

        // Her world line, for a horn, rolls across the broadcast strip.
        lock (server.World)
            server.World.Give(server.World.FindByName("Nell"), GameServer.Social.HornTid, 1);
        line.message = "hear ye";
        Send(neighbour, NetProtocol.CP_TALK_WORLD, line);
        string roll = "WorldBroadcastPanel(Clone)/WorldMSGLabel(Clone)/text";
        Assert.True(GameHost.Frames(() => GameObject.Find(roll) != null && GameObject.Find(roll).GetComponent<UILabel>().text == ": hear ye"));
    }

    [Fact]
    public void GuildListLeadsToFoundingOneWhoseNameMustBeLongEnoughAndAGiftAddsContribution()
    {
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            p.Role.mclevel = 2;
            p.Role.viplevel = 1;
            s.World.Give(p, s.World.GoldTid, 10000);
            s.World.Give(p, s.World.TokenTid, 100);
            s.World.Give(p, 2001, 3);
        });
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
        // No button of the menu calls the guild's entry (OnMenuItem_Guild_Clicked): the quest panel's side quest to found or
        // join a guild takes the guild's shortcut, to the list of guilds.
        TapMenuItem(3);
        Func<QuestCellPanelUIScript> guildQuest = () => GameObject.Find("QuestPanel(Clone)/Scroll/QuestList").GetComponentsInChildren<QuestCellPanelUIScript>()
            .FirstOrDefault(c => c.QuestNameLabel.text == "Found or join a guild");
        GameHost.TapLive("QuestPanel(Clone)/Tabs/AchieveBtn");
        Assert.True(GameHost.Frames(() => guildQuest() != null && guildQuest().transform.Find("Progress").gameObject.activeSelf));
        GameHost.TapLive("QuestPanel(Clone)/Scroll/QuestList/" + guildQuest().name + "/QuestBtn");
        string row = "GuildRankingPanel(Clone)/List/GuildItemNode/GuildItemArea(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(row + "/GuildNameText") != null
            && GameObject.Find(row + "/GuildNameText").GetComponent<UILabel>().text == "Dawnguard"));
        Assert.Equal("Aldric", GameObject.Find(row + "/ChairmanText").GetComponent<UILabel>().text);

        GameHost.TapLive("GuildRankingPanel(Clone)/CreateBtn");
        GameHost.TapLive("CreateGuildPanel(Clone)/ButtonNode");
        UIInput name = GameObject.Find("CreateGuildPanel(Clone)/CreateNode/InputText").GetComponent<UIInput>();
        name.text = "Oa";
        GameHost.TapLive("CreateGuildPanel(Clone)/ButtonNode");
        GameHost.Settle(server);
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_CREATE_GUILD));
        Assert.Equal(new[] { "A guild name is 3 to 11 letters or digits." }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        name.text = "Oaks";
        GameHost.TapLive("CreateGuildPanel(Clone)/ButtonNode");
        Assert.True(GameHost.Frames(() => GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/GuildNameText") != null
            && GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/GuildNameText").GetComponent<UILabel>().text == "Oaks"));
        Assert.Equal(0, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));
        GameHost.TapLive("GuildDetailPanel(Clone)/CheckGroupNode/Member");
        string member = "GuildDetailPanel(Clone)/RightTopNode/MemberNode/Scroll/MemberItemNode/GuildMemberItem(Clone)/MemberNameText";
        Assert.True(GameHost.Frames(() => GameObject.Find(member) != null && GameObject.Find(member).GetComponent<UILabel>().text == "Oldhand"));
        GameHost.TapLive("GuildDetailPanel(Clone)/CheckGroupNode/Activity");

        GameHost.TapLive("GuildDetailPanel(Clone)/RightTopNode/ActivityNode/PresentButton");
        GameHost.TapLive("GuildPresentPanel(Clone)/Item0/0");
        GameHost.TapLive("GuildPresentPanel(Clone)/PresentButton");
        // Its gain of guild experience shows as a passing line.
        Assert.True(GameHost.Frames(() => GameObject.Find("MsgPanel/WarningRoot").GetComponentsInChildren<MsgWarningTextScript>()
            .Any(w => w.textlabel.text == "The guild gained 30 experience.")));
        Assert.True(GameHost.Frames(() => GameObject.Find("GuildDetailPanel(Clone)/LeftTopNode/ContributeValue").GetComponent<UILabel>().text == "30"));
        Assert.Equal(30, server.World.Guilds.Find(g => g.Info.guildname == "Oaks").Info.guildexp);

        // The shop (the activities' Item1): ore for 10 contribution, 5 today at shop level 1; the rune waits for level 2. One
        // bought takes 10 of the role's contribution and one off today's stock.
        GameHost.TapLive("GuildDetailPanel(Clone)/RightTopNode/ActivityNode/Item1");
        string ware = "GuildStorePanel(Clone)/Scroll/StoreItemNode/StoreItemArea(Clone)/ItemColumn";
        Func<string, string> text = path => GameObject.Find(path).GetComponent<UILabel>().text;
        Assert.True(GameHost.Frames(() => GameObject.Find(ware + "1/Button") != null && text(ware + "1/ItemAttrib").EndsWith(" 5")));
        Assert.Null(GameObject.Find(ware + "2/Button"));
        Assert.NotNull(GameObject.Find(ware + "2/UnlockLabel"));
        GameHost.TapLive(ware + "1/Button");
        GameHost.TapLive("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
        Assert.True(GameHost.Frames(() => Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(2001) == 1));
        Assert.True(GameHost.Frames(() => text(ware + "1/ItemAttrib").EndsWith(" 4")));
        Assert.Equal(new[] { 20, 20 }, new[] { server.World.Players[GameHost.Login.loginInfo.u_id].Guild.contribution, Singleton<DataCenter>.Ins.m_GuildData.Contribution });

        // Back on the guild's panel, the other guilds' button shows the guilds by rank, the role's own the third.
        GameHost.TapLive("GuildStorePanel(Clone)/BackButton");
        GameHost.TapLive("GuildDetailPanel(Clone)/RightBottomNode/OtherGuildButton");
        Func<UILabel> oaks = () => GameObject.Find("GuildRankingPanel(Clone)/List") == null ? null : GameObject.Find("GuildRankingPanel(Clone)/List")
            .GetComponentsInChildren<UILabel>().FirstOrDefault(l => l.text == "Oaks");
        Assert.True(GameHost.Frames(() => oaks() != null));
        Assert.Equal("3", oaks().transform.parent.Find("RankText").GetComponent<UILabel>().text);
    }
}
