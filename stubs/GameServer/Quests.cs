// Stand-in for the game server's answers to the quests, achievements, sign-in, activities, VIP, prayer and settings,
// each computed from the request and the role's state in the World; rewards and costs come from the shipped config rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The day (UTC) the daily quests were last handed out, the dailies rewarded and the refreshes used that day.</summary>
        public DateTime DailyDay;
        public int DailyCount;
        public int DailyReset;
        /// <summary>The day of the prayers' uses (Blessings: each prayer's uses today, single prayers made, when free again).</summary>
        public DateTime BlessingDay;
        /// <summary>The energy purchases of the day (energycount) and that day (updatetime).</summary>
        public VIPData Vip = new VIPData();
        /// <summary>The recharge orders made, none of them paid (the store never answers; CP_PLATFORM_CHECK refuses).</summary>
        public List<BusinessOrder_Response> Orders = new List<BusinessOrder_Response>();
        /// <summary>The days signed this month and the day of the last sign-in.</summary>
        public int SignCount;
        public DateTime SignDay;
        /// <summary>The activation codes used (Cdkey IDs).</summary>
        public List<int> CodesUsed = new List<int>();
        /// <summary>The online award last taken (an OnlineRewards ID, 0: none) on OnlineDay, and when the wait for the next began.</summary>
        public int OnlineTaken;
        public DateTime OnlineDay;
        public DateTime OnlineFrom;
    }

    public static class Quests
    {
        /// <summary>The error a request not allowed gets (the client's handlers check only that it is not 0).</summary>
        public const ushort Refused = 1;
        /// <summary>An online award asked for before its time (the client's handler reads the seconds left from the body).</summary>
        public const ushort OnlineTooEarly = 1197;
        /// <summary>An activation code that no Cdkey row has, and one a role used already (the client shows the Message row of
        /// that number).</summary>
        public const ushort CodeUnknown = 2101, CodeUsed = 2102;

        public static void Register(Server s)
        {
            // Quests: the quests taken are kept until rewarded; the dailies start again each day.
            s.Register(NetProtocol.CP_LOAD_DAILY, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(Daily(session.Player));
            });
            s.Register(NetProtocol.CP_TAKE_TASK, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                TaskIdxList taken = Server.Read<TaskIdxList>(body);
                foreach (TaskIdx idx in taken.list)
                {
                    if (Config.Int("SELECT COUNT(*) FROM Quest WHERE ID = $0", idx.taskid) == 0 || p.Tasks.finishs.Contains(idx.taskid))
                        return Server.Error(Refused);
                }
                foreach (TaskIdx idx in taken.list)
                {
                    if (p.Tasks.tasks.Find(t => t.taskidx == idx.taskid) == null)
                    {
                        Task task = new Task();
                        task.taskidx = idx.taskid;
                        p.Tasks.tasks.Add(task);
                    }
                }
                return Server.Reply(taken);
            });
            s.Register(NetProtocol.CP_REWARD_TASK, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                List<TaskIdx> one = new List<TaskIdx>();
                one.Add(Server.Read<TaskIdx>(body));
                return Reward(s.World, session.Player, one);
            });
            s.Register(NetProtocol.CP_REWARD_TASKLIST, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Reward(s.World, session.Player, Server.Read<TaskIdxList>(body).list);
            });
            // Finishing a quest at once costs FinishQuestCost tokens.
            s.Register(NetProtocol.CP_FINISH_TASK, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int cost = Config.Int("SELECT Value FROM Setting1 WHERE Key = 'FinishQuestCost'");
                if (p.Tasks.tasks.Find(t => t.taskidx == Server.Read<TaskIdx>(body).taskid) == null || p.Count(s.World.TokenTid) < cost)
                    return Server.Error(Refused);
                s.World.Pay(p, s.World.TokenTid, -cost);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_ADANDON_TASK, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<TaskIdx>(body).taskid;
                if (p.Tasks.tasks.RemoveAll(t => t.taskidx == id) == 0)
                    return Server.Error(Refused);
                return Server.Reply(null);
            });
            // Prayer: a free prayer once its cooldown is over (ispay 1), else its price in its item (the VIP price
            // when ischeck is 2), within the day's limit; it gives the drop of its sub-prayer (QidaoAll).
            s.Register(NetProtocol.CP_LOAD_BLESSING, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(Blessings(session.Player));
            });
            s.Register(NetProtocol.CP_SELF_BLESSING, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                Blessing_Request req = Server.Read<Blessing_Request>(body);
                Blessings(p);
                List<object[]> qidao = Config.Rows("SELECT SubType, FreeCd, QidaoNeedItem, QidaoItemNum, DayTimeLimit, Vip1QidaoItemNum FROM Qidao WHERE ID = $0", req.templateidx);
                List<object[]> sub = Config.Rows("SELECT SubType, FreeItemDrop, ItemDrop FROM QidaoAll WHERE ID = $0", req.subclassidx);
                if (qidao.Count == 0 || sub.Count == 0 || Convert.ToInt32(sub[0][0]) != Convert.ToInt32(qidao[0][0]))
                    return Server.Error(Refused);
                Blessing state = p.Blessings.list.Find(b => b.templateidx == req.templateidx);
                int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                int limit = Convert.ToInt32(qidao[0][4]), freeCd = Convert.ToInt32(qidao[0][1]), needItem = Convert.ToInt32(qidao[0][2]);
                if (limit != 0 && state.count >= limit)
                    return Server.Error(Refused);
                bool free = req.ispay == 1;
                if (free && (freeCd == 0 || state.timestamp > now))
                    return Server.Error(Refused);
                if (!free)
                {
                    int price = Convert.ToInt32(qidao[0][req.ischeck == 2 && p.Role.viplevel >= 1 ? 5 : 3]);
                    if (needItem == 0 || p.Count(needItem) < price)
                        return Server.Error(Refused);
                    p.Take(p.Stack(needItem), price);
                }
                else
                    state.timestamp = now + freeCd;
                state.count++;
                state.total++;
                ItemList_Response drawn = new ItemList_Response();
                s.World.Drop(p, Convert.ToInt32(sub[0][free ? 1 : 2]), drawn);
                return Server.Reply(drawn);
            });
            // A hero card of a hero the role has turns into that hero's fragments (HeroReword, keyed by the card plus 319493000).
            s.Register(NetProtocol.CP_CONVERT_HEROCARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int card = Server.Read<TemplateIdx_Request>(body).templateidx;
                List<object[]> reword = Config.Rows("SELECT ActorHeroID, ConsumeItemID, ConsumeItemNum FROM HeroReword WHERE ID = $0", card + 319493000);
                if (reword.Count == 0 || p.Count(card) < 1 || !p.Heroes.Exists(h => h.herotid == Convert.ToInt32(reword[0][0])))
                    return Server.Error(Refused);
                p.Take(p.Stack(card), 1);
                ItemList_Response fragments = new ItemList_Response();
                fragments.list.Add(s.World.Give(p, Convert.ToInt32(reword[0][1]), Convert.ToInt32(reword[0][2])));
                return Server.Reply(fragments);
            });
            // Energy bought with tokens: BuyEnergyTokenBase plus BuyEnergyTokenAdd for each bought today, up to the
            // VIP level's Buythephysicalnumber a day; it gives BuyEnergy plus BuyEnergyAdd for each bought today.
            s.Register(NetProtocol.CP_LOAD_VIP, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(Vip(session.Player));
            });
            s.Register(NetProtocol.CP_BUY_VIPENERGY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                VIPData vip = Vip(p);
                int cost = Config.Int("SELECT Value FROM Setting1 WHERE Key = 'BuyEnergyTokenBase'") + Config.Int("SELECT Value FROM Setting1 WHERE Key = 'BuyEnergyTokenAdd'") * vip.energycount;
                int cap = Config.Int("SELECT Buythephysicalnumber FROM Vip WHERE Level = $0", p.Role.viplevel);
                if (vip.energycount >= cap || p.Count(s.World.TokenTid) < cost)
                    return Server.Error(Refused);
                s.World.Pay(p, s.World.TokenTid, -cost);
                s.World.Give(p, s.World.EnergyTid, Config.Int("SELECT Value FROM Setting1 WHERE Key = 'BuyEnergy'") + Config.Int("SELECT Value FROM Setting1 WHERE Key = 'BuyEnergyAdd'") * vip.energycount);
                vip.energycount++;
                return Server.Reply(null);
            });
            // Recharge: the packs bought so far (none: no purchase is ever paid); an order is written down, unpaid.
            s.Register(NetProtocol.CP_LOAD_PFMDATA, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(session.Player.Purchases);
            });
            s.Register(NetProtocol.CP_PLATFORM_ORDER, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                BusinessOrder_Request req = Server.Read<BusinessOrder_Request>(body);
                BusinessOrder_Response order = new BusinessOrder_Response();
                order.formid = req.formid;
                order.goodsidx = req.goodsidx;
                order.goodscount = req.goodscount;
                order.productidx = req.productidx;
                order.order = p.Uid + "-" + (p.Orders.Count + 1);
                p.Orders.Add(order);
                return Server.Reply(order);
            });
            // Sign-in: a row of Sign a day, in ID order; today's (state 2) is taken once a day and pays its prop.
            s.Register(NetProtocol.CP_LOAD_SIGN, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(Signs(session.Player));
            });
            s.Register(NetProtocol.CP_EXTRACT_SIGN, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<int>(body);
                Sign today = Signs(p).list.Find(g => g.state == 2);
                if (today == null || today.templateidx != id)
                    return Server.Error(Refused);
                p.SignCount++;
                p.SignDay = DateTime.UtcNow.Date;
                object[] row = Config.Rows("SELECT PropId, Number FROM Sign WHERE ID = $0", id)[0];
                ItemList_Response paid = new ItemList_Response();
                paid.list.Add(s.World.Give(p, Convert.ToInt32(row[0]), Convert.ToInt32(row[1])));
                return Server.Reply(paid);
            });
            // The login reward of a day in a row (LoginReward's Condition) once the role has logged in that many days (the
            // login_reward of its role), once: its reward_N marks it taken.
            s.Register(NetProtocol.CP_EXTRACT_LOGINREWARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int day = Server.Read<int>(body);
                LoginRewardData login = p.Role.login_reward;
                System.Reflection.PropertyInfo taken = typeof(LoginRewardData).GetProperty("reward_" + day);
                List<object[]> rows = Config.Rows("SELECT Prize1, Quantity1, Prize2, Quantity2, Prize3, Quantity3, Prize4, Quantity4 FROM LoginReward WHERE Condition = $0", day);
                if (rows.Count == 0 || taken == null || day > login.logincontinuous || (int)taken.GetValue(login) != 0)
                    return Server.Error(Refused);
                taken.SetValue(login, 1);
                ItemList_Response paid = new ItemList_Response();
                for (int i = 0; i < rows[0].Length; i += 2)
                {
                    if (Convert.ToInt32(rows[0][i]) != 0)
                        paid.list.Add(s.World.Give(p, Convert.ToInt32(rows[0][i]), Convert.ToInt32(rows[0][i + 1])));
                }
                return Server.Reply(paid);
            });
            // The online awards, in ID order, each once a day: the next is due its Condition seconds after the menu's load
            // (the client counts from there) or the last taken; asked for early, it is refused with the seconds left.
            s.Register(NetProtocol.CP_LOAD_ONLINEREWARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                if (p.OnlineDay != DateTime.UtcNow.Date)
                {
                    p.OnlineDay = DateTime.UtcNow.Date;
                    p.OnlineTaken = 0;
                }
                p.OnlineFrom = DateTime.UtcNow;
                OnlineReward last = new OnlineReward();
                last.templateidx = p.OnlineTaken;
                return Server.Reply(last);
            });
            s.Register(NetProtocol.CP_EXTRACT_ONLINEREWARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                List<object[]> next = Config.Rows("SELECT ID, Condition, Prize1, Quantity1, Prize2, Quantity2, Prize3, Quantity3 FROM OnlineRewards WHERE ID > $0 ORDER BY ID LIMIT 1", p.OnlineTaken);
                if (next.Count == 0 || Convert.ToInt32(next[0][0]) != Server.Read<OnlineReward>(body).templateidx)
                    return Server.Error(Refused);
                int left = Convert.ToInt32(next[0][1]) - (int)(DateTime.UtcNow - p.OnlineFrom).TotalSeconds;
                if (left > 0)
                {
                    OnlineRewardTime wait = new OnlineRewardTime();
                    wait.difftime = left;
                    return new KeyValuePair<ushort, object>(OnlineTooEarly, wait);
                }
                p.OnlineTaken = Convert.ToInt32(next[0][0]);
                p.OnlineFrom = DateTime.UtcNow;
                ItemList_Response paid = new ItemList_Response();
                for (int i = 2; i < next[0].Length; i += 2)
                {
                    if (Convert.ToInt32(next[0][i]) != 0)
                        paid.list.Add(s.World.Give(p, Convert.ToInt32(next[0][i]), Convert.ToInt32(next[0][i + 1])));
                }
                return Server.Reply(paid);
            });
            // Achievements: those finished; the client names the ones its counters finished (a Scoremain row whose
            // Demand, if any, is finished), then claims a finished one once for its Bonus.
            s.Register(NetProtocol.CP_LOAD_ACHIEVES, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(session.Player.Achieves);
            });
            s.Register(NetProtocol.CP_EXTRACT_ACHIEVE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                AchieveList finished = new AchieveList();
                foreach (Achieve_Request r in Server.Read<AchieveList_Request>(body).list)
                {
                    List<object[]> row = Config.Rows("SELECT Demand FROM Scoremain WHERE ID = $0", r.templateidx);
                    int demand = row.Count == 0 ? 0 : Convert.ToInt32(row[0][0]);
                    if (row.Count == 0 || demand != 0 && !p.Achieves.list.Exists(a => a.templateidx == demand))
                        return Server.Error(Refused);
                    if (!p.Achieves.list.Exists(a => a.templateidx == r.templateidx))
                    {
                        AchieveData d = new AchieveData();
                        d.templateidx = r.templateidx;
                        p.Achieves.list.Add(d);
                        finished.list.Add(d);
                    }
                }
                return Server.Reply(finished);
            });
            s.Register(NetProtocol.CP_GET_ACHIEVE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                ItemList_Response paid = new ItemList_Response();
                foreach (Achieve_Request r in Server.Read<AchieveList_Request>(body).list)
                {
                    AchieveData d = p.Achieves.list.Find(a => a.templateidx == r.templateidx);
                    if (d == null || d.isget != 0)
                        return Server.Error(Refused);
                    d.isget = 1;
                    object[] row = Config.Rows("SELECT Bonus, BonusData FROM Scoremain WHERE ID = $0", r.templateidx)[0];
                    paid.list.Add(s.World.Give(p, Convert.ToInt32(row[0]), Convert.ToInt32(row[1])));
                }
                return Server.Reply(paid);
            });
            // Activities: a gift of the Activity table once its condition holds (VIP level for type 2, corps level for
            // type 4), a one-time one (Repeat 0) once; it is kept in the role's Activities, which the menu's load hands back.
            s.Register(NetProtocol.CP_EXTRACT_ACTIVITY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<Activity_Request>(body).actid;
                List<object[]> rows = Config.Rows("SELECT Type, Repeat, Condition1, Prize1, Quantity1, Prize2, Quantity2, Prize3, Quantity3, Prize4, Quantity4 FROM Activity WHERE ID = $0", id);
                if (rows.Count == 0)
                    return Server.Error(Refused);
                object[] row = rows[0];
                int type = Convert.ToInt32(row[0]), condition = Convert.ToInt32(row[2]);
                ActivityData done = p.Activities.list.Find(a => a.templateidx == id);
                if (type == 1 && p.Purchases.list.Count == 0 || type == 2 && p.Role.viplevel < condition || type == 4 && p.Role.mclevel < condition
                    || done != null && Convert.ToInt32(row[1]) == 0)
                    return Server.Error(Refused);
                if (done == null)
                {
                    done = new ActivityData();
                    done.templateidx = id;
                    p.Activities.list.Add(done);
                }
                done.isget = 1;
                done.updatetime = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                ItemList_Response paid = new ItemList_Response();
                for (int i = 3; i < row.Length; i += 2)
                {
                    if (Convert.ToInt32(row[i]) != 0)
                        paid.list.Add(s.World.Give(p, Convert.ToInt32(row[i]), Convert.ToInt32(row[i + 1])));
                }
                return Server.Reply(paid);
            });
            // The events (NewActivity rows running now): each condition's count from the role's state, done (state 2) once
            // every count reaches its finish value; a done one is taken once (history) for its prizes.
            s.Register(NetProtocol.CP_LOAD_NEW_ACTIVITY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                ActivityInfo_Response info = new ActivityInfo_Response();
                info.history_activity_list.AddRange(p.NewActivity.history_activity_list);
                foreach (object[] row in Config.Rows("SELECT ID FROM NewActivity WHERE BeginTime <= $0 AND EndTime >= $0 ORDER BY ID", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    Cmd.NewActivityConf conf = Event(s.World, p, Convert.ToInt32(row[0]));
                    info.activity_conf_list.Add(conf);
                    if (info.history_activity_list.Contains(conf.tid))
                        continue;
                    Cmd.NewActivityState state = new Cmd.NewActivityState();
                    state.tid = conf.tid;
                    state.condition_list.AddRange(conf.condition_list);
                    state.state = conf.condition_list.TrueForAll(c => c.count >= c.finish_value) ? 2 : 1;
                    info.activity_list.Add(state);
                }
                return Server.Reply(info);
            });
            s.Register(NetProtocol.CP_RECV_NEW_ACTIVITY_REWARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<int>(body);
                if (Config.Int("SELECT COUNT(*) FROM NewActivity WHERE ID = $0 AND BeginTime <= $1 AND EndTime >= $1", id, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) == 0
                    || p.NewActivity.history_activity_list.Contains(id))
                    return Server.Error(Refused);
                Cmd.NewActivityConf conf = Event(s.World, p, id);
                if (!conf.condition_list.TrueForAll(c => c.count >= c.finish_value))
                    return Server.Error(Refused);
                p.NewActivity.history_activity_list.Add(id);
                ItemList_Response paid = new ItemList_Response();
                foreach (Cmd.NewActivityReward prize in conf.reward_list)
                    paid.list.Add(s.World.Give(p, prize.item_idx, prize.item_num));
                return Server.Reply(paid);
            });
            // An activation code is a Cdkey row's ID; it pays its prizes, once a role unless the row repeats.
            s.Register(NetProtocol.CP_EXTRACT_ACTIVATIONCODE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int id;
                Dictionary<string, object> row = int.TryParse(Server.Read<ActivationCode_Request>(body).code, out id) ? Config.Row("Cdkey", id) : null;
                if (row == null)
                    return Server.Error(CodeUnknown);
                if (Config.Int(row, "Repeat") == 0 && p.CodesUsed.Contains(id))
                    return Server.Error(CodeUsed);
                p.CodesUsed.Add(id);
                ItemList_Response paid = new ItemList_Response();
                for (int i = 1; i <= 5; i++)
                {
                    if (Config.Int(row, "Prize" + i) != 0)
                        paid.list.Add(s.World.Give(p, Config.Int(row, "Prize" + i), Config.Int(row, "Quantity" + i)));
                }
                return Server.Reply(paid);
            });
            // Three refreshes a day are free, then each costs RefreshQuestCost tokens; the dailies not taken are dealt again.
            s.Register(NetProtocol.CP_REFRESH_DAILY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                Daily(p);
                int cost = Config.Int("SELECT Value FROM Setting1 WHERE Key = 'RefreshQuestCost'");
                if (p.DailyReset >= 3)
                {
                    if (p.Count(s.World.TokenTid) < cost)
                        return Server.Error(Refused);
                    s.World.Pay(p, s.World.TokenTid, -cost);
                }
                p.DailyReset++;
                return Server.Reply(Daily(p));
            });
        }

        /// <summary>
        /// An event of the NewActivity rows as the client reads it, its conditions counted on the role: corps level (event type
        /// 1), VIP level (2), tokens owned (7); a charge (6) and the rest count nothing (nothing is paid or tracked here).
        /// </summary>
        static Cmd.NewActivityConf Event(World w, Player p, int id)
        {
            Dictionary<string, object> row = Config.Row("NewActivity", id);
            Cmd.NewActivityConf conf = new Cmd.NewActivityConf();
            conf.tid = id;
            conf.title_type = Config.Int(row, "TitleType");
            conf.repeat = Config.Int(row, "Repeat");
            conf.cycle = Config.Int(row, "Cycle");
            conf.show_type = Config.Int(row, "ShowType");
            conf.title = (string)row["Title"];
            conf.begin_time = (ulong)DateTimeOffset.Parse((string)row["BeginTime"] + "Z", CultureInfo.InvariantCulture).ToUnixTimeSeconds();
            conf.end_time = (ulong)DateTimeOffset.Parse((string)row["EndTime"] + "Z", CultureInfo.InvariantCulture).ToUnixTimeSeconds();
            conf.time_show = (string)row["TimeShow"];
            conf.message = (string)row["Message"];
            conf.condition_word = (string)row["ConditionWord"];
            conf.jump_ui = Config.Int(row, "JumpUI");
            conf.before_text = (string)row["BeforeText"];
            conf.after_text = (string)row["AfterText"];
            for (int i = 1; i <= 2; i++)
            {
                int type = Config.Int(row, "EventType" + i);
                if (type == 0)
                    continue;
                Cmd.NewActivityCondition c = new Cmd.NewActivityCondition();
                c.type = type;
                c.target.Add(Config.Int(row, "Target" + i));
                c.init_type = Config.Int(row, "InitType" + i);
                c.init_value = Config.Int(row, "InitValue" + i);
                c.finish_value = Config.Int(row, "FinishValue" + i);
                c.compare_type = Config.Int(row, "CompareType" + i);
                c.cal_type = Config.Int(row, "CalType" + i);
                c.count = type == 1 ? p.Role.mclevel : type == 2 ? p.Role.viplevel : type == 7 ? p.Count(w.TokenTid) : 0;
                conf.condition_list.Add(c);
            }
            for (int i = 1; i <= 4; i++)
            {
                if (Config.Int(row, "Prize" + i) == 0)
                    continue;
                Cmd.NewActivityReward prize = new Cmd.NewActivityReward();
                prize.item_idx = Config.Int(row, "Prize" + i);
                prize.item_num = Config.Int(row, "Quantity" + i);
                conf.reward_list.Add(prize);
            }
            return conf;
        }

        /// <summary>The sign-in rows: signed (1), today's when not yet signed (2), to come (0); a new month starts again.</summary>
        static SignList Signs(Player p)
        {
            DateTime today = DateTime.UtcNow.Date;
            if (p.SignDay.Year != today.Year || p.SignDay.Month != today.Month)
                p.SignCount = 0;
            SignList list = new SignList();
            foreach (object[] row in Config.Rows("SELECT ID FROM Sign ORDER BY ID"))
            {
                Sign sign = new Sign();
                sign.templateidx = Convert.ToInt32(row[0]);
                int day = list.list.Count;
                sign.state = day < p.SignCount ? 1 : day == p.SignCount && p.SignDay != today ? 2 : 0;
                list.list.Add(sign);
            }
            return list;
        }

        /// <summary>The role's VIP data; a new day clears the energy bought and the gold dug.</summary>
        static VIPData Vip(Player p)
        {
            int today = (int)new DateTimeOffset(DateTime.UtcNow.Date).ToUnixTimeSeconds();
            if (p.Vip.updatetime < today)
            {
                p.Vip.updatetime = today;
                p.Vip.energycount = 0;
                p.Vip.diggoldcount = 0;
            }
            return p.Vip;
        }

        /// <summary>The role's state of each prayer of the config; a new day clears the day's uses.</summary>
        static BlessingList Blessings(Player p)
        {
            if (p.BlessingDay != DateTime.UtcNow.Date)
            {
                p.BlessingDay = DateTime.UtcNow.Date;
                foreach (Blessing b in p.Blessings.list)
                    b.count = 0;
            }
            foreach (object[] row in Config.Rows("SELECT ID FROM Qidao ORDER BY ID"))
            {
                int id = Convert.ToInt32(row[0]);
                if (!p.Blessings.list.Exists(b => b.templateidx == id))
                {
                    Blessing b = new Blessing();
                    b.templateidx = id;
                    p.Blessings.list.Add(b);
                }
            }
            return p.Blessings;
        }

        /// <summary>Today's daily quests (those rewarded today in state 3); a new day drops yesterday's.</summary>
        static DailyTask Daily(Player p)
        {
            List<object[]> dailies = Config.Rows("SELECT ID FROM Quest WHERE QuestType = 3 AND Showtype <> 2 ORDER BY ID");
            if (p.DailyDay != DateTime.UtcNow.Date)
            {
                p.DailyDay = DateTime.UtcNow.Date;
                p.DailyCount = 0;
                p.DailyReset = 0;
                foreach (object[] row in dailies)
                {
                    int id = Convert.ToInt32(row[0]);
                    p.Tasks.finishs.Remove(id);
                    p.Tasks.tasks.RemoveAll(t => t.taskidx == id);
                }
            }
            DailyTask daily = new DailyTask();
            daily.count = p.DailyCount;
            daily.total = dailies.Count;
            daily.reset = p.DailyReset;
            foreach (object[] row in dailies)
            {
                TaskState state = new TaskState();
                state.taskidx = Convert.ToInt32(row[0]);
                state.state = p.Tasks.finishs.Contains(state.taskidx) ? 3 : p.Tasks.tasks.Exists(t => t.taskidx == state.taskidx) ? 2 : 1;
                daily.list.Add(state);
            }
            return daily;
        }

        /// <summary>Each quest named, taken and not yet rewarded, pays its config row's rewards and counts as finished.</summary>
        static KeyValuePair<ushort, object> Reward(World world, Player p, List<TaskIdx> list)
        {
            foreach (TaskIdx idx in list)
            {
                if (p.Tasks.tasks.Find(t => t.taskidx == idx.taskid) == null)
                    return Server.Error(Refused);
            }
            ItemList_Response paid = new ItemList_Response();
            foreach (TaskIdx idx in list)
            {
                p.Tasks.tasks.RemoveAll(t => t.taskidx == idx.taskid);
                p.Tasks.finishs.Add(idx.taskid);
                object[] row = Config.Rows("SELECT QuestType, RewardItem1, RewardData1, RewardItem2, RewardData2, RewardItem3, RewardData3, RewardItem4, RewardData4 FROM Quest WHERE ID = $0", idx.taskid)[0];
                if (Convert.ToInt32(row[0]) == 3)
                    p.DailyCount++;
                for (int i = 1; i < row.Length; i += 2)
                {
                    if (Convert.ToInt32(row[i]) != 0)
                        paid.list.Add(world.Give(p, Convert.ToInt32(row[i]), Convert.ToInt32(row[i + 1])));
                }
            }
            return Server.Reply(paid);
        }
    }
}
