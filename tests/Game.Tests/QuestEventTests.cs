using System;
using System.Linq;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Quests, prayer, settings, VIP and energy, sign-in, achievements, activities:
/// a returning role enters the main menu against the game server's stand-in, opens each job from its entry and acts.
/// </summary>
[Collection("Engine")]
public class QuestEventTests
{
    const int Gold = 120600001, Token = 120601001;

    /// <summary>A returning role (what <paramref name="setup"/> gives it on the server) at the main menu, its loads answered.</summary>
    static Server Menu(Action<Server, GameServer.Player> setup = null)
    {
        Server server = GameHost.EnterWithRole(setup);
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
        GameHost.Settle(server);
        return server;
    }

    /// <summary>The button is shown and its panel has started (its tap is listened to).</summary>
    static bool Live(string path)
    {
        GameObject go = GameObject.Find(path);
        return go != null && UIEventListener.Get(go).onClick != null;
    }

    const string MenuItem = "MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem";

    static GameServer.Player Role(Server server)
    {
        return server.World.Players[GameHost.Login.loginInfo.u_id];
    }

    static int Currency(ResourceType type)
    {
        return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(type);
    }

    /// <summary>The children of a list under <paramref name="path"/> that carry <typeparamref name="T"/>, active ones only.</summary>
    static T[] Cells<T>(string path) where T : Component
    {
        GameObject list = GameObject.Find(path);
        return list == null ? new T[0] : Enumerable.Range(0, list.transform.childCount).Select(i => list.transform.GetChild(i))
            .Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<T>()).Where(c => c != null).ToArray();
    }

    [Fact]
    public void TheActivitiesListTheRunningTypesTheEventsPayADoneOneOnceAndTheFirstChargeStaysUnpaid()
    {
        Server server = Menu();
        // The VIP gifts (VIP 0) wait; the level gift (from corps level 1) and the new-server gift may be taken.
        GameHost.Tap("MainScene(Clone)/BottomRight/OffSet/BtnBenefitActivity");
        string item = "BenefitActivityPanel(Clone)/ItemLayer/BenefitActivityItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(item + "4") != null));
        Func<int, bool> marked = type => GameObject.Find(item + type).transform.FindChild("RedPoint").gameObject.activeSelf;
        Assert.True(marked(4) && marked(3));
        Assert.False(marked(2));
        GameHost.Tap(item + "4");
        Assert.True(GameObject.Find("BenefitActivityPanel(Clone)/Contents/Level").activeSelf);
        Assert.Null(GameObject.Find("BenefitActivityPanel(Clone)/Contents/VIP"));
        // The VIP gifts' page sends to the VIP panel, which opens on VIP 1's gift, not yet to be taken; its arrows
        // page round to VIP 10 and the tokens it needs.
        GameHost.Tap(item + "2");
        Assert.True(GameHost.Frames(() => Live("BenefitActivityPanel(Clone)/Contents/VIP/CheckBtn")));
        GameHost.Tap("BenefitActivityPanel(Clone)/Contents/VIP/CheckBtn");
        string vip = "VIPPanel(Clone)/VIPGrid/VIPDescItem(Clone)/";
        Assert.True(GameHost.Frames(() => GameObject.Find(vip + "VIPLevel") != null && Live("VIPPanel(Clone)/LeftArrow")));
        Assert.Equal("VIP1", GameObject.Find(vip + "VIPLevel").GetComponent<UILabel>().text);
        Assert.False(GameObject.Find(vip + "GetRewardBtn").GetComponent<UIButton>().isEnabled);
        GameHost.Tap("VIPPanel(Clone)/LeftArrow");
        Assert.True(GameHost.Frames(() => GameObject.Find(vip + "VIPLevel") != null && GameObject.Find(vip + "VIPLevel").GetComponent<UILabel>().text == "VIP10"));
        Assert.Equal("1100", GameObject.Find(vip + "NeeddedGem").GetComponent<UILabel>().text);
        GameHost.Tap("VIPPanel(Clone)/BackBtn");
        // An activation code, as the panel takes its reply (no screen here sends one): a code the stand-in doesn't know is
        // refused with the message of its error; a known one pays its gold once, and is refused the second time.
        ActivationCode_Request code = new ActivationCode_Request();
        foreach (string tried in new[] { "123", "880001", "880001" })
        {
            code.code = tried;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_ACTIVATIONCODE, code);
            GameHost.Settle(server);
        }
        Assert.Equal(500, Currency(ResourceType.GOLD));
        Assert.Equal(new[] { "That code is not known.", "That code was used already." }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        CoreJobs.TapBox(1);
        GameHost.Tap("BenefitActivityPanel(Clone)/BackBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("BenefitActivityPanel(Clone)") == null));

        // The activity bar's notice asks for the events; the reply opens the events panel on its first type, the new-server
        // events: corps level 1 is done and is taken once for its gold; corps level 10 is not, and the stand-in refuses it.
        string bar = "MainScene(Clone)/BottomRight/OffSet/", events = "BenefitActivityPanel1(Clone)/";
        string row = events + "Right/ShowView/BenefitActivityItemNewServer(Clone)";
        Func<string, string> text = path => GameObject.Find(path).GetComponent<UILabel>().text;
        GameHost.Tap(bar + "BtnActivityNotice");
        Assert.True(GameHost.Frames(() => GameObject.Find(row + "3/Target") != null && text(row + "3/Target") != ""));
        Assert.Equal(new[] { Localization.instance.Get("NewActivity_Word_1"), "1/1", "1/10" }, new[] { text(row + "2/Target"), text(row + "2/Progress/ProgressLabel"), text(row + "3/Progress/ProgressLabel") });
        Assert.NotNull(GameObject.Find(events + "Left/ActivitylView/BenefitActivityItem(Clone)1/RedPoint"));
        GameHost.Tap(row + "3/GetRewardBtn");
        GameHost.Settle(server);
        GameHost.Tap(row + "2/GetRewardBtn");
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == 600));
        Assert.Equal(new[] { 180001001 }, Role(server).NewActivity.history_activity_list);
        Assert.True(GameHost.Frames(() => GameObject.Find(row + "2") == null));
        // The recharge pack counts the tokens charged: none while charges stay unpaid, so it has no take button.
        GameHost.Tap(events + "Left/ActivitylView/BenefitActivityItem(Clone)2");
        Assert.True(GameHost.Frames(() => GameObject.Find(events + "RechargePackage/IconPanel/item1/Nums") != null));
        Assert.Null(GameObject.Find(events + "RechargePackage/GetRewardBtn"));
        GameHost.Tap(events + "BackBtn");

        // The first charge pack: its button goes to the charge list; taking it before a paid charge is refused.
        GameHost.Tap(bar + "FirstChargeAward");
        Assert.True(GameHost.Frames(() => Live("FirstChargeActivityPanel(Clone)/ChargeBtn")));
        Assert.Null(GameObject.Find("FirstChargeActivityPanel(Clone)/GetAwardBtn"));
        Activity_Request first = new Activity_Request();
        first.actid = 170000001;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_ACTIVITY, first);
        GameHost.Settle(server);
        Assert.Equal(0, Currency(ResourceType.TOKEN));
        Assert.DoesNotContain(Role(server).Activities.list, a => a.templateidx == 170000001);
    }

    [Fact]
    public void AVipGiftTakenFromTheMenusVipPanelPaysOnceWithTheActivitiesPanelClosed()
    {
        Server server = Menu((s, p) => p.Role.viplevel = 1);
        // The activities panel, opened and closed, counts the VIP 1 gift as waiting.
        GameHost.Tap("MainScene(Clone)/BottomRight/OffSet/BtnBenefitActivity");
        GameHost.TapLive("BenefitActivityPanel(Clone)/BackBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("BenefitActivityPanel(Clone)") == null));
        Assert.Equal(1, BenefitActivityData.s_Instance.ActivitySubItemCount(2));
        GameHost.TapLive("MainScene(Clone)/TopLeft/VIPBtn");
        string vip = "VIPPanel(Clone)/VIPGrid/VIPDescItem(Clone)/";
        Assert.True(GameHost.Frames(() => GameObject.Find(vip + "VIPLevel") != null && Live(vip + "GetRewardBtn")));
        Assert.Equal("VIP1", GameObject.Find(vip + "VIPLevel").GetComponent<UILabel>().text);
        // Its claim, the activities panel closed, counts the gift down without a fault.
        Assert.Empty(GameHost.Thrown(() => GameHost.Tap(vip + "GetRewardBtn")));
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == 100));
        Assert.False(GameObject.Find(vip + "GetRewardBtn").GetComponent<UIButton>().isEnabled);
        Assert.Contains(Role(server).Activities.list, a => a.templateidx == 170001001);
        Assert.Equal(0, BenefitActivityData.s_Instance.ActivitySubItemCount(2));
    }

    /// <summary>The quest panel's cell showing the quest <paramref name="id"/>.</summary>
    static QuestCellPanelUIScript Quest(int id)
    {
        return Cells<QuestCellPanelUIScript>("QuestPanel(Clone)/Scroll/QuestList").FirstOrDefault(c => c.QuestNameLabel.text == Localization.instance.Get("Quest_Name_" + id));
    }

    [Fact]
    public void KillsPastTheGoalAreFinishedByTheServerAndTheAchievementPanelFromTheDailyQuestClaimsItsBonusOnce()
    {
        Server server = Menu();
        AchievementControllerMG achievements = (AchievementControllerMG)Singleton<GlobalMG>.Ins.m_AchievementController;
        // Achievement 2 wants more than 10 kills (the count a level's results broadcast): 10 ask nothing, one more asks.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, 10);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, 1);
        Assert.True(GameHost.Frames(() => achievements.GetNotAwardAchievementNum() == 1));
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_EXTRACT_ACHIEVE));
        Assert.Contains(Role(server).Achieves.list, a => a.templateidx == 2 && a.isget == 0);
        // The kills a level's end reports are kept where the next run's counters are loaded from.
        Singleton<KillCount>.Ins.SaveInfo(100200001);
        Singleton<KillCount>.Ins.SendInfo();
        Assert.True(GameHost.Frames(() => Role(server).Achieve.monsternum == 1));
        // The panel, from the menu: the quest panel's daily "look at the achievements" (a game-event condition, JumpToAppointUI) goes
        // there; the first kind tapped again opens its achievements; the finished one (achievement 2) is claimed, once.
        GameHost.Tap(MenuItem + "3/ItemBtn");
        GameHost.Tap("QuestPanel(Clone)/Tabs/TaskBtn");
        Assert.True(GameHost.Frames(() => Quest(3004) != null && Quest(3004).QuestBtn.activeSelf));
        UICamera.Click(Quest(3004).QuestBtn);
        string kind = "AchievementPanel(Clone)/AchievementView/Node(Clone)/Item(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(kind) != null));
        GameHost.Tap(kind);
        string list = "AchievementPanel(Clone)/AchievementChildPanel/ChildNode(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(list) != null && GameObject.Find(list).transform.childCount == 2));
        // The second cell (#2, as the host takes it) is achievement 1, far from done, whose claim is off; the first (#1),
        // the finished one sorted first, is claimed.
        GameHost.Tap(list + "/ChildItem(Clone)#2");
        Assert.False(GameObject.Find("AchievementPanel(Clone)/RightContent/AwardBtn").GetComponent<UIButton>().isEnabled);
        GameHost.Tap(list + "/ChildItem(Clone)#1");
        GameHost.Tap("AchievementPanel(Clone)/RightContent/AwardBtn");
        Assert.True(GameHost.Frames(() => !GameObject.Find("AchievementPanel(Clone)/RightContent/AwardBtn").GetComponent<UIButton>().isEnabled));
        Assert.Equal(1, Role(server).Achieves.list.Find(a => a.templateidx == 2).isget);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_GET_ACHIEVE));
        // Back on the quest panel, the visit has achieved the daily, which pays its 30 gold.
        GameHost.Tap("AchievementPanel(Clone)/BackBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("AchievementPanel(Clone)") == null && Quest(3004) != null && Quest(3004).AchieveBtn.activeSelf));
        UICamera.Click(Quest(3004).AchieveBtn);
        Assert.True(GameHost.Frames(() => Role(server).Tasks.finishs.Contains(3004)));
    }

    [Fact]
    public void AnAchievementTheServerFinishesIsNamedInANotice()
    {
        Menu();
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, 11);
        Assert.True(GameHost.Frames(() => GameObject.Find("AchievementPopBox(Clone)/Name") != null));
        Assert.Equal(Localization.instance.Get("Achieve_Name_2"), GameObject.Find("AchievementPopBox(Clone)/Name").GetComponent<UILabel>().text);
    }

    [Fact]
    public void TheDailyPageListsTheDailiesAchievedAClaimPaysOnceAndTheFreeRefreshesRunOut()
    {
        // A role with a friend from an earlier run.
        Server server = Menu((s, p) => p.Friends.Add(s.World.RoleNamed("Aldric").Uid));
        // The menu's third item opens the quest panel; the daily page lists the dailies, the one on corps level 1 and the
        // one to have a friend achieved.
        GameHost.Tap(MenuItem + "3/ItemBtn");
        GameHost.Tap("QuestPanel(Clone)/Tabs/TaskBtn");
        Assert.True(GameHost.Frames(() => Cells<QuestCellPanelUIScript>("QuestPanel(Clone)/Scroll/QuestList").Length == 5));
        QuestCellPanelUIScript[] achieved = Cells<QuestCellPanelUIScript>("QuestPanel(Clone)/Scroll/QuestList").Where(c => c.AchieveBtn.activeSelf).ToArray();
        Assert.Equal(new[] { "Quest_Name_3002", "Quest_Name_3003" }.Select(k => Localization.instance.Get(k)), achieved.Select(c => c.QuestNameLabel.text).OrderBy(t => t));
        QuestCellPanelUIScript cell = achieved.Single(c => c.QuestNameLabel.text == Localization.instance.Get("Quest_Name_3002"));

        UICamera.Click(cell.AchieveBtn);
        Assert.True(GameHost.Frames(() => Currency(ResourceType.TOKEN) == 5));
        Assert.True(GameHost.Frames(() => Cells<QuestCellPanelUIScript>("QuestPanel(Clone)/Scroll/QuestList").Length == 4));
        Assert.Null(Singleton<QuestMG>.Ins.GetQuestData(3002));
        // The server counts it rewarded today: a second claim of it is refused and pays nothing.
        Assert.Contains(3002, Role(server).Tasks.finishs);
        Singleton<QuestMG>.Ins.QueryRewardQuest(3002);
        GameHost.Settle(server);
        Assert.Equal(5, Currency(ResourceType.TOKEN));

        // The dailies' refresh: three free a day, their count shown; then it costs 10 tokens, more than the 5 held: not sent.
        string refresh = "QuestPanel(Clone)/Refresh/";
        foreach (string left in new[] { "3", "2", "1" })
        {
            Assert.True(GameHost.Frames(() => GameObject.Find(refresh + "FreeBtn/Times") != null && GameObject.Find(refresh + "FreeBtn/Times").GetComponent<UILabel>().text == left));
            GameHost.Tap(refresh + "FreeBtn");
        }
        Assert.True(GameHost.Frames(() => GameObject.Find(refresh + "PayBtn") != null));
        Assert.Equal(3, Role(server).DailyReset);
        GameHost.Tap(refresh + "PayBtn");
        GameHost.Settle(server);
        Assert.Equal(3, GameHost.Count(server, NetProtocol.CP_REFRESH_DAILY));
        Assert.Equal(5, Role(server).Count(Token));
    }

    [Fact]
    public void AClaimedMainQuestGoesOnToTheNextOfItsChain()
    {
        // Corps level 2 achieves the main chain's first quest; its claim takes the next one, listed and not yet achieved.
        Server server = Menu((s, p) => p.Role.mclevel = 2);
        GameHost.Tap("MainScene(Clone)/RightTopMenu/Menu");
        Assert.True(GameHost.Frames(() => Live(MenuItem + "3/ItemBtn")));
        GameHost.Tap(MenuItem + "3/ItemBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("QuestPanel(Clone)/Tabs/AchieveBtn") != null));
        GameHost.Frames(() => false, 2);
        GameHost.Tap("QuestPanel(Clone)/Tabs/AchieveBtn");
        Assert.True(GameHost.Frames(() => Quest(1) != null && Quest(1).AchieveBtn.activeSelf));
        int gold = Currency(ResourceType.GOLD);
        UICamera.Click(Quest(1).AchieveBtn);
        Assert.True(GameHost.Frames(() => Quest(1) == null && Quest(2) != null));
        Assert.False(Quest(2).AchieveBtn.activeSelf);
        GameHost.Settle(server);
        // Its reward is the gold currency, which the menu's gold shows.
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == gold + 100));
        Assert.Equal((gold + 100).ToString(), GameObject.Find("MainScene(Clone)/States/Gold/Label").GetComponent<UILabel>().text);
        Assert.Contains(1, Role(server).Tasks.finishs);
        Assert.Contains(Role(server).Tasks.tasks, t => t.taskidx == 2);
    }

    /// <summary>The prayer panel's cell showing the prayer <paramref name="id"/>.</summary>
    static PrayerCellUIScript Prayer(int id)
    {
        return Cells<PrayerCellUIScript>("PrayerPanel(Clone)/Scroll/PrayerList").FirstOrDefault(c => c.TitleLabel.text == Localization.instance.Get(Singleton<ConfigMG>.Ins.m_QidaoTable.GetConfigByKey(id).NameKey));
    }

    static int Bag(int template)
    {
        return Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(template);
    }

    [Fact]
    public void TheFreePrayerGivesItsDrawAndCoolsDownAndTheOtherNeedsTokens()
    {
        Server server = Menu();
        // The menu's QiDao button asks for the blessings again; that reply opens the prayer panel.
        GameHost.Tap("MainScene(Clone)/Scene/QiDao");
        Assert.True(GameHost.Frames(() => Prayer(500000002) != null));
        PrayerCellUIScript free = Prayer(500000001);
        Assert.False(free.FreeCdLabel.gameObject.activeSelf);

        // Three ore and a card of the start hero, which the role has: the card goes back for its ten fragments.
        UICamera.Click(free.PrayerBtn);
        Assert.True(GameHost.Frames(() => Bag(4001) == 10));
        Assert.Equal(new[] { 3, 0 }, new[] { Bag(2001), Bag(6001) });
        Assert.NotNull(GameObject.Find("PrayerAwardPanel(Clone)"));
        Assert.NotNull(GameObject.Find("HireHeroSuccess(Clone)"));
        Assert.True(free.FreeCdLabel.gameObject.activeSelf);

        // Cooling down and the role has no tokens: neither prayer goes out.
        UICamera.Click(free.PrayerBtn);
        UICamera.Click(Prayer(500000002).PrayerBtn);
        GameHost.Settle(server);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_SELF_BLESSING));
    }

    [Fact]
    public void TheTenfoldPrayerAfterTheFreeOneIsPaidForInTokens()
    {
        Server server = Menu((s, p) => s.World.Give(p, Token, 100));
        GameHost.Tap("MainScene(Clone)/Scene/QiDao");
        Assert.True(GameHost.Frames(() => Prayer(500000001) != null));
        PrayerCellUIScript free = Prayer(500000001);
        UICamera.Click(free.PrayerBtn);
        Assert.True(GameHost.Frames(() => Bag(2001) == 3));
        GameHost.TapLive("PrayerAwardPanel(Clone)/CloseBtn");

        // The ten-fold prayer beside it is never free: it draws for its 100 tokens.
        UICamera.Click(free.PrayerMultipleBtn);
        Assert.True(GameHost.Frames(() => Bag(2001) == 6));
        Assert.Equal(0, Role(server).Count(Token));
    }

    [Fact]
    public void TheSoundSwitchIsSavedAndShownOffAfterALogoutAndTheBugBoxHidesTheWayBack()
    {
        Menu();
        // The menu's seventh item opens the settings; the sound is on.
        GameHost.Tap(MenuItem + "7/ItemBtn");
        Assert.True(GameHost.Frames(() => Live("SetPanel(Clone)/SoundcheckBox")));
        Assert.True(GameObject.Find("SetPanel(Clone)/SoundcheckBox").GetComponent<UICheckbox>().isChecked);
        GameHost.Tap("SetPanel(Clone)/SoundcheckBox");
        Assert.True(SoundManager.Ins.IsPause);

        GameHost.Tap("SetPanel(Clone)/BugCommit");
        Assert.True(GameHost.Frames(() => Live("BugCommitBox(Clone)/Cancelbtn")));
        Assert.False(GameObject.Find("SetPanel(Clone)").GetComponent<SetPanelLogic>().BacktBtn.activeSelf);
        GameHost.Tap("BugCommitBox(Clone)/Cancelbtn");
        Assert.True(GameObject.Find("SetPanel(Clone)").GetComponent<SetPanelLogic>().BacktBtn.activeSelf);

        // The logout asks to confirm, then the start again: the saved switch is read back.
        GameHost.Tap("SetPanel(Clone)/LogoutBtn");
        Assert.Equal(new[] { "Log out and go back to the start?" }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LOGIN_STATE) && SoundManager.Ins.IsPause));
        Assert.Equal("off", Singleton<GlobalMG>.Ins.m_SetController.GetSoundString());
        Singleton<GlobalMG>.Ins.m_MainScene.OnMenuItem_Settting_Clicked();
        Assert.True(GameHost.Frames(() => Live("SetPanel(Clone)/SoundcheckBox")));
        Assert.False(GameObject.Find("SetPanel(Clone)/SoundcheckBox").GetComponent<UICheckbox>().isChecked);
    }

    [Fact]
    public void EnergyBoughtWithTokensTakesThemOnTheServerAndTheNextPriceIsMoreThanIsLeft()
    {
        Server server = Menu((s, p) => s.World.Give(p, Token, 60));
        // The menu's energy button opens the energy menu, whose second entry goes to buying energy.
        GameHost.Tap("MainScene(Clone)/States/Energy/EnergyChargeBtn");
        Assert.True(GameHost.Frames(() => Live("EnergyMenuPanel(Clone)/ScrollList/Quest2/GotoBtn")));
        GameHost.Tap("EnergyMenuPanel(Clone)/ScrollList/Quest2/GotoBtn");
        Assert.True(GameHost.Frames(() => Live("EnergyChargePabel(Clone)/EnergyChargeBtn") && GameObject.Find("EnergyChargePabel(Clone)/GemCostLabel").GetComponent<UILabel>().text == "50"));
        int energy = Currency(ResourceType.ENERGY);

        GameHost.Tap("EnergyChargePabel(Clone)/EnergyChargeBtn");
        Assert.True(GameHost.Frames(() => Currency(ResourceType.TOKEN) == 10));
        Assert.Equal(energy + 60, Currency(ResourceType.ENERGY));
        Assert.Equal(10, Role(server).Count(Token));
        Assert.Equal("60", GameObject.Find("EnergyChargePabel(Clone)/GemCostLabel").GetComponent<UILabel>().text);

        // The second costs 60 and 10 are left: nothing goes out.
        GameHost.Tap("EnergyChargePabel(Clone)/EnergyChargeBtn");
        GameHost.Settle(server);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_BUY_VIPENERGY));
    }

    [Fact]
    public void ARechargeTappedInTheChargeListMakesAnOrderThatStaysUnpaid()
    {
        Server server = Menu();
        // The menu's token button opens the charge list: the pack of ReCharge.json.
        GameHost.Tap("MainScene(Clone)/States/Token/ChargeTokenBtn");
        Assert.True(GameHost.Frames(() => Cells<ChargeItemSlot>("ChargePanel(Clone)/ChargeGrid").Length == 1 && Live("ChargePanel(Clone)/ChargeGrid/ChargeItem(Clone)/Button")));
        GameHost.Tap("ChargePanel(Clone)/ChargeGrid/ChargeItem(Clone)/Button");

        Assert.Equal("token_60", GameHost.Sent<BusinessOrder_Request>(server, NetProtocol.CP_PLATFORM_ORDER).productidx);
        GameHost.Frames(() => false, 100);
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_PLATFORM_CHECK));
        Assert.Equal(new[] { 0, 0 }, new[] { Currency(ResourceType.TOKEN), Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel });
        Assert.Equal("0", GameObject.Find("ChargePanel(Clone)/TokenLaber").GetComponent<UILabel>().text);
    }

    [Fact]
    public void TodaysSignInTheFirstDayInARowAndTheOnlineAwardEachPayOnceFromTheStandIn()
    {
        // The role logged in yesterday: today's login is its second day in a row.
        Server server = Menu((s, p) => p.Role.login_reward.updatetime -= 86400);
        // The activity bar's sign-in button, lit while a day may be signed, opens the panel on the list loaded at the menu's entry.
        string offSet = "MainScene(Clone)/BottomRight/OffSet/";
        Assert.True(GameHost.Frames(() => GameObject.Find(offSet + "BtnEveryDaySign/Effect") != null));
        GameHost.Tap(offSet + "BtnEveryDaySign");
        Assert.True(GameHost.Frames(() => Cells<SignAwardItemSlot>("SignInPanel(Clone)/ItemLayer").Length == 3));
        SignAwardItemSlot[] days = Cells<SignAwardItemSlot>("SignInPanel(Clone)/ItemLayer");
        Assert.Equal(new[] { 2, 0, 0 }, days.Select(d => d.currenrSignData.state));

        UICamera.Click(days[0].gameObject);
        Assert.True(GameHost.Frames(() => GameObject.Find(offSet + "BtnEveryDaySign/Effect") == null));
        Assert.Equal(100, Currency(ResourceType.GOLD));
        Assert.True(days[0].HasPrized.activeSelf);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_EXTRACT_SIGN));
        // Signed today: the next load has no day to sign.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_SIGN);
        GameHost.Settle(server);
        Assert.Equal(new[] { 1, 0, 0 }, Singleton<DataCenter>.Ins.m_SignListData.list.Select(d => d.state));
        GameHost.Tap("SignInPanel(Clone)/CloseBtn");

        // The 7-day login: a LoginReward row a day; the role's two days in a row are taken once each, the third waits.
        Assert.Equal(2, Role(server).Role.login_reward.logincontinuous);
        Assert.True(GameObject.Find(offSet + "BtnRunningdayLogin/Sprite").activeSelf);
        GameHost.Tap(offSet + "BtnRunningdayLogin");
        string day = "RunningdaysLogin(Clone)/ShowView/RunningDaysLoginItem(Clone)";
        Assert.True(GameHost.Frames(() => GameObject.Find(day + "7") != null));
        // Each day fills its four prize slots.
        Assert.Equal(new[] { 120600001, 5001, 2001, 120606021 }, Enumerable.Range(1, 4).Select(i => GameObject.Find(day + "1/item" + i).GetComponent<itemLogic>().getId()));
        Assert.Equal("1", GameObject.Find(day + "1/item4/Nums").GetComponent<UILabel>().text);
        Assert.False(GameObject.Find(day + "3/GetRewardBtn").GetComponent<UIButton>().isEnabled);
        Assert.Null(GameObject.Find(day + "4/GetRewardBtn"));
        GameHost.Tap(day + "1/GetRewardBtn");
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == 200));
        Assert.True(GameObject.Find(day + "1/Taken").activeSelf);
        Assert.Null(GameObject.Find(day + "1/GetRewardBtn"));
        Assert.Equal(1, Role(server).Role.login_reward.reward_1);
        GameHost.Tap(day + "2/GetRewardBtn");
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == 400));
        Assert.Null(GameObject.Find(offSet + "BtnRunningdayLogin/Sprite"));
        // Day 1 again (as a second tap would send it) is refused and pays nothing.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_LOGINREWARD, 1);
        GameHost.Settle(server);
        Assert.Equal(400, Currency(ResourceType.GOLD));
        GameHost.Tap("RunningdaysLogin(Clone)/BackBtn");

        // The online award counts down the first OnlineRewards row's minute from the menu's load (less the up to two
        // seconds that the steps above take); asked for early, the stand-in answers with the seconds left. Once the minute
        // has passed on both sides, it opens and pays.
        Assert.Contains(GameObject.Find(offSet + "BtnOnlineAward/Label").GetComponent<UILabel>().text, new[] { "01:00", "00:59", "00:58" });
        GameHost.Tap(offSet + "BtnOnlineAward");
        Cmd.OnlineReward first = new Cmd.OnlineReward();
        first.templateidx = 1;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_EXTRACT_ONLINEREWARD, first);
        GameHost.Settle(server);
        Assert.Null(GameObject.Find("OnlineAward(Clone)"));
        Assert.Equal(400, Currency(ResourceType.GOLD));
        Role(server).OnlineFrom = DateTime.UtcNow.AddSeconds(-61);
        Assert.True(GameHost.Frames(() => GameObject.Find(offSet + "BtnOnlineAward/Effect") != null, 2400));
        Assert.Equal(Localization.instance.Get("Reward_001"), GameObject.Find(offSet + "BtnOnlineAward/Label").GetComponent<UILabel>().text);
        GameHost.Tap(offSet + "BtnOnlineAward");
        Assert.True(GameHost.Frames(() => GameObject.Find("OnlineAward(Clone)/Item1/ItemCount") != null
            && GameObject.Find("OnlineAward(Clone)/Item1/ItemCount").GetComponent<UILabel>().text == "50"));
        GameHost.Tap("OnlineAward(Clone)/AwardButton");
        Assert.True(GameHost.Frames(() => Currency(ResourceType.GOLD) == 450));
        // The next row's ten minutes count from the award taken.
        Assert.Equal(1, Role(server).OnlineTaken);
        Assert.True(GameHost.Frames(() => GameObject.Find(offSet + "BtnOnlineAward/Label").GetComponent<UILabel>().text == "10:00"));
    }
}
