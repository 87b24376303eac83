// Stand-in for the game server's answers to the level modes (story levels, arcade, maze, expedition, world boss, challenge ladder, coliseum),
// each computed from the request and the role's state in the World, with the costs and rewards of the shipped config rows.
using System;
using System.Collections.Generic;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The story levels played: tries, best stars, resets (toweridx: the level's id).</summary>
        public Dictionary<int, Tower_Response> StoryLevels = new Dictionary<int, Tower_Response>();
        /// <summary>The star rewards claimed, by floor (tower id): their indices, 1-based.</summary>
        public Dictionary<int, List<int>> TowerStars = new Dictionary<int, List<int>>();
        /// <summary>When the next sweep may start (seconds since 1970).</summary>
        public int MopupTime;
        /// <summary>The challenge ladder (made on first load): rank, tries left, bought, score, cooldown.</summary>
        public ArenaInfo Ladder;
        /// <summary>The ladder fights the role was in, newest first.</summary>
        public ArenaReport_List LadderReports = new ArenaReport_List();
        /// <summary>The expedition (made on first load): the last node passed, the opponents of its fights, the health left.</summary>
        public ExpeditionTowerInfo Expedition;
        /// <summary>The paid opens of the expedition's last opened chest.</summary>
        public int ChestPaidOpens;
        /// <summary>The coliseum (made on first load): rank, tries, wins, cooldown; three defence and three attack teams.</summary>
        public ArenaPlayerData Coliseum;
        public KTeamData_list ColiseumDefence = new KTeamData_list();
        public ATeamData_list ColiseumAttack = new ATeamData_list();
        public ArenaReport_List ColiseumReports = new ArenaReport_List();
        /// <summary>Until when the coliseum's earnings (Coliseum.totalgold) are credited (seconds since 1970), and the gold-seconds
        /// credited over the whole gold pieces.</summary>
        public int ColiseumEarnedTo, ColiseumEarnedPart;
        /// <summary>The arena-type shops (CP_LOAD_ARENASHOP): the items bought from each since its last refresh, its refreshes.</summary>
        public AshopData ModeShops;
        /// <summary>The role's fights with the world boss: their count and damage, and the day they count for.</summary>
        public WorldBossRole BossFights = new WorldBossRole();
        /// <summary>The brave mazes entered: tries, resets bought, the last entry (seconds since 1970).</summary>
        public Dictionary<int, OtherTower_Response> Mazes = new Dictionary<int, OtherTower_Response>();
    }

    public partial class World
    {
        /// <summary>Today's world boss (made on first load), and the damage each role did to it.</summary>
        public WorldBossInfo TodaysBoss;
        public Dictionary<int, int> BossDamage = new Dictionary<int, int>();
    }

    public static class LevelModes
    {
        /// <summary>A sweep inside its cooldown; the level panel offers to clear it.</summary>
        public const ushort MopupCooling = 11080;
        /// <summary>Energy short for the level.</summary>
        public const ushort EnergyShort = 11081;
        /// <summary>Not allowed (locked, not passed, no tries, already claimed, short of stars or tokens).</summary>
        public const ushort Refused = 1;

        public static void Register(Server s)
        {
            World w = s.World;
            RegisterStory(s, w);
            RegisterOpponents(s, w);
            RegisterChallenge(s, w);
            RegisterArcade(s, w);
            RegisterExpedition(s, w);
            RegisterColiseum(s, w);
            RegisterModeShops(s, w);
            RegisterWorldBoss(s, w);
            RegisterMaze(s, w);
        }

        static void RegisterStory(Server s, World w)
        {
            s.Register(NetProtocol.CP_GET_TOWERS, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                TowerList_Response list = new TowerList_Response();
                list.list.AddRange(session.Player.StoryLevels.Values);
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_LOAD_TOWERSTAR, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                TowerReward req = Server.Read<TowerReward>(body);
                TowerReward reply = new TowerReward();
                reply.levelidx = req.levelidx;
                List<int> claimed;
                if (session.Player.TowerStars.TryGetValue(req.levelidx, out claimed))
                    reply.rewardlist.AddRange(claimed);
                return Server.Reply(reply);
            });
            // Reward n of a floor (LevelReward row named by the tower row): once, when the floor's stars reach its count.
            s.Register(NetProtocol.CP_REWARD_STAR, (body, session) =>
            {
                Player p = session.Player;
                TowerReward req = Server.Read<TowerReward>(body);
                Dictionary<string, object> tower = Config.Row("tower", req.levelidx);
                if (p == null || tower == null || req.starnum < 1 || req.starnum > 8)
                    return Server.Error(Refused);
                Dictionary<string, object> reward = Config.Row("LevelReward", Config.Int(tower, "LevelRewardID"));
                List<int> claimed;
                if (!p.TowerStars.TryGetValue(req.levelidx, out claimed))
                    p.TowerStars[req.levelidx] = claimed = new List<int>();
                if (reward == null || claimed.Contains(req.starnum) || FloorStars(p, tower) < Config.Int(reward, "LevelStarNum" + req.starnum))
                    return Server.Error(Refused);
                claimed.Add(req.starnum);
                ItemList_Response items = new ItemList_Response();
                items.list.Add(w.Give(p, Config.Int(reward, "LevelStarReward" + req.starnum), Config.Int(reward, "RewardNum" + req.starnum)));
                return Server.Reply(items);
            });
            // A level's tries back to none, for its reset cost in tokens.
            s.Register(NetProtocol.CP_TOWER_RESET, (body, session) =>
            {
                Player p = session.Player;
                TowerIdx_Request req = Server.Read<TowerIdx_Request>(body);
                Dictionary<string, object> level = Config.Row("level", req.toweridx);
                if (p == null || level == null || !p.Take(Currency(p, ResourceType.TOKEN), Config.Int(level, "ResetCost")))
                    return Server.Error(Refused);
                Tower_Response t = Tower(p, req.toweridx);
                t.passnum = 0;
                t.reset++;
                return Server.Reply(null);
            });
            // A sweep of a passed level: its energy, a try, the level's corps experience and its experience onto the heroes of the
            // main line-up (those its panel shows), its drops and gold, and the cooldown of the role's VIP.
            s.Register(NetProtocol.CP_TOWER_MOPUP, (body, session) =>
            {
                Player p = session.Player;
                TowerIdx_Request req = Server.Read<TowerIdx_Request>(body);
                Dictionary<string, object> level = Config.Row("level", req.toweridx);
                Tower_Response t;
                if (p == null || level == null || !p.StoryLevels.TryGetValue(req.toweridx, out t) || t.appraise == 0)
                    return Server.Error(Refused);
                int now = World.Now();
                if (p.MopupTime > now + Config.Int(Config.Setting1("SaoDangTotalTime"), "Value"))
                    return Server.Error(MopupCooling);
                if (Config.Int(level, "EnterTime") > 0 && t.passnum >= Config.Int(level, "EnterTime"))
                    return Server.Error(Refused);
                ItemData_Response energy = Currency(p, ResourceType.ENERGY);
                if (!p.Take(energy, Config.Int(level, "ItemNum")))
                    return Server.Error(EnergyShort);
                t.passnum++;
                t.total++;
                p.MopupTime = Math.Max(p.MopupTime, now) + Config.Int(Vip(p), "GuanQiaSaoDangCD");
                Tower_Result_Response reply = new Tower_Result_Response();
                Combat.AddCorpsExp(p, Config.Int(level, "KingdomExp"));
                foreach (Hero_Response hero in TeamHeroes(p, TeamType.TEAM_TYPE_NORMAL))
                    reply.heros.Add(Combat.HeroExp(p, hero, Config.Int(level, "Exp")));
                reply.mclevel = p.Role.mclevel;
                reply.mctub = p.Role.mctub;
                reply.appraise = t.appraise;
                reply.mopuptime = p.MopupTime;
                reply.energynum = energy == null ? 0 : energy.itemnum;
                Dictionary<string, object> content = Config.Row("LevelContent", req.toweridx + 400000);
                if (content != null && Config.Int(content, "ItemDrop1") != 0)
                    reply.items.Add(w.Give(p, Config.Int(content, "ItemDrop1"), 1));
                if (Config.Int(level, "RewardGold") > 0)
                    reply.items.Add(w.Give(p, w.GoldTid, Config.Int(level, "RewardGold")));
                return Server.Reply(reply);
            });
            s.Register(NetProtocol.CP_RESET_MOPUPTIME, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || !p.Take(Currency(p, ResourceType.TOKEN), Config.Int(Config.Setting1("SaoDangCleanGold"), "Value")))
                    return Server.Error(Refused);
                p.MopupTime = 0;
                return Server.Reply(null);
            });
        }

        /// <summary>The other roles (the players' and the stand-in's own) as opponents see them: their names, heroes of the main line-up and worn gear.</summary>
        static void RegisterOpponents(Server s, World w)
        {
            s.Register(NetProtocol.CP_GET_ROLES, (body, session) =>
            {
                RoleInfo_List list = new RoleInfo_List();
                foreach (int uid in Server.Read<RoleList_Request>(body).uids)
                {
                    Player o = w.RoleOf(uid);
                    if (o == null)
                        continue;
                    SimpleRoleInfo info = new SimpleRoleInfo();
                    info.uid = o.Uid;
                    info.mclevel = o.Role.mclevel;
                    info.viplevel = o.Role.viplevel;
                    info.figureidx = o.Heroes.Count > 0 ? o.Heroes[0].herotid : 0;
                    info.rolename = System.Text.Encoding.UTF8.GetBytes(o.Role.rolename);
                    list.list.Add(info);
                }
                return list.list.Count == 0 ? Server.Error(Refused) : Server.Reply(list);
            });
            s.Register(NetProtocol.CP_TEAM_HEROS, (body, session) =>
            {
                GetTeam_Request req = Server.Read<GetTeam_Request>(body);
                Player o = w.RoleOf(req.uid);
                if (o == null)
                    return Server.Error(Refused);
                HeroList_Response list = new HeroList_Response();
                list.list.AddRange(TeamHeroes(o, req.type));
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_ARENA_ITEMS, (body, session) => WornItems(w, body));
        }

        /// <summary>What the heroes asked for (role and hero) wear.</summary>
        static KeyValuePair<ushort, object> WornItems(World w, byte[] body)
        {
            ItemList_Response items = new ItemList_Response();
            foreach (HeroIdx_Request hero in Server.Read<HeroIdxList_Request>(body).list)
            {
                Player o = w.RoleOf(hero.uid);
                if (o != null)
                    items.list.AddRange(o.Items.FindAll(i => i.herotid != 0 && i.herotid == hero.herotid));
            }
            return Server.Reply(items);
        }

        /// <summary>The heroes of a role's line-up of a type (its main one when that is not set; its first hero when none is).</summary>
        public static List<Hero_Response> TeamHeroes(Player o, TeamType type)
        {
            List<Hero_Response> heroes = new List<Hero_Response>();
            Team_Response team;
            if (!o.Teams.TryGetValue(type, out team))
                o.Teams.TryGetValue(TeamType.TEAM_TYPE_NORMAL, out team);
            foreach (int tid in team == null ? new int[0] : new[] { team.sit_1, team.sit_2, team.sit_3, team.sit_4 })
            {
                Hero_Response h = o.Heroes.Find(x => x.herotid == tid);
                if (tid != 0 && h != null)
                    heroes.Add(h);
            }
            if (heroes.Count == 0 && o.Heroes.Count > 0)
                heroes.Add(o.Heroes[0]);
            return heroes;
        }

        /// <summary>A mode's line-up, which starts as a copy of the role's main one.</summary>
        static void ModeTeam(Player p, TeamType type)
        {
            Team_Response main;
            if (p.Teams.ContainsKey(type) || !p.Teams.TryGetValue(TeamType.TEAM_TYPE_NORMAL, out main))
                return;
            Team_Response team = new Team_Response();
            team.sit_1 = main.sit_1;
            team.sit_2 = main.sit_2;
            team.sit_3 = main.sit_3;
            team.sit_4 = main.sit_4;
            team.type = type;
            p.Teams[type] = team;
        }

        /// <summary>The other roles the stand-in holds, made up to count with plain generated ones (the start hero, level 1).</summary>
        public static List<Player> Opponents(World w, Player p, int count)
        {
            List<Player> others = new List<Player>();
            foreach (Player o in w.Players.Values)
            {
                if (o != p && o.Role != null)
                    others.Add(o);
            }
            while (others.Count < count)
            {
                string name = "Rival" + (others.Count + 1);
                Player o = w.FindByName(name) ?? w.Add(name, Guid.NewGuid().ToString());
                w.CreateRole(o, name);
                others.Add(o);
            }
            return others;
        }

        /// <summary>A role's place on the ladder, made on first sight: the next rank, the day's tries of VIP 0.</summary>
        static ArenaInfo Ladder(World w, Player o)
        {
            if (o.Ladder == null)
            {
                int ranked = 0;
                foreach (Player x in w.Players.Values)
                {
                    if (x.Ladder != null)
                        ranked++;
                }
                o.Ladder = new ArenaInfo();
                o.Ladder.rank = ranked + 1;
                o.Ladder.round = 1;
                o.Ladder.count = Config.Int(Vip(o), "Thearena");
            }
            return o.Ladder;
        }

        static ArenaRole LadderRole(World w, Player o)
        {
            ArenaRole r = new ArenaRole();
            r.uid = o.Uid;
            r.rolename = o.Role.rolename;
            r.figureidx = o.Heroes.Count > 0 ? o.Heroes[0].herotid : 0;
            r.captainlv = r.mclv = o.Role.mclevel;
            r.rank = Ladder(w, o).rank;
            r.score = o.Ladder.score;
            r.avatar = 1;
            return r;
        }

        static void RegisterChallenge(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_ARENA, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(LoginChain.Failed);
                Opponents(w, session.Player, 3).ForEach(o => Ladder(w, o));
                ModeTeam(session.Player, TeamType.TEAM_TYPE_DEFEND);
                return Server.Reply(Ladder(w, session.Player));
            });
            s.Register(NetProtocol.CP_LOAD_ARENA_REPORT, (body, session) =>
                session.Player == null ? Server.Error(LoginChain.Failed) : Server.Reply(session.Player.LadderReports));
            // A group's roles by rank (the request names the group plus 10000).
            s.Register(NetProtocol.CP_LOAD_ARENARANK, (body, session) =>
            {
                int group = Server.Read<Ranking_Request>(body).requesttype - 10000;
                ArenaRole_List list = new ArenaRole_List();
                foreach (Player o in w.Players.Values)
                {
                    if (o.Role != null && o.Ladder != null && o.Ladder.group == group)
                        list.list.Add(LadderRole(w, o));
                }
                list.list.Sort((a, b) => a.rank.CompareTo(b.rank));
                return Server.Reply(list);
            });
            // The award rule's score of each group (ARENA_GROUP_TYPE 0-5): the lowest that a role in it holds; for a group with
            // none, one more than the best of the group below.
            s.Register(NetProtocol.CP_LOAD_ARENARULE, (body, session) =>
            {
                int[] need = new int[6], best = new int[6];
                bool[] held = new bool[6];
                foreach (Player o in w.Players.Values)
                {
                    int g = o.Ladder == null ? -1 : o.Ladder.group;
                    if (g < 0 || g > 5)
                        continue;
                    need[g] = held[g] ? Math.Min(need[g], o.Ladder.score) : o.Ladder.score;
                    best[g] = held[g] ? Math.Max(best[g], o.Ladder.score) : o.Ladder.score;
                    held[g] = true;
                }
                for (int g = 1; g < 6; g++)
                {
                    if (!held[g])
                        need[g] = best[g] = Math.Max(need[g - 1], best[g - 1]) + 1;
                }
                ArenaRule_Response rule = new ArenaRule_Response();
                rule.s0 = need[0];
                rule.s1 = need[1];
                rule.s2 = need[2];
                rule.s3 = need[3];
                rule.s4 = need[4];
                rule.s5 = need[5];
                return Server.Reply(rule);
            });
            // One more try, for the price of the tries bought so far.
            s.Register(NetProtocol.CP_ARENA_COUNT, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Ladder == null)
                    return Server.Error(Refused);
                int cost = Math.Min(Config.Int(Config.Setting1("BuyArenaTimeTokenBase"), "Value") + Config.Int(Config.Setting1("BuyArenaTimeTokenAdd"), "Value") * p.Ladder.buycount,
                    Config.Int(Config.Setting1("BuyArenaTimeTokenMax"), "Value"));
                if (!p.Take(Currency(p, ResourceType.TOKEN), cost))
                    return Server.Error(Refused);
                p.Ladder.count++;
                p.Ladder.buycount++;
                ArenaEnter_Response reply = new ArenaEnter_Response();
                reply.count = p.Ladder.count;
                return Server.Reply(reply);
            });
            // The opponent to fight: the role ranked next above (below, for the first) but the one fought last, while tries are left.
            // Inside the cooldown the line-up's start has asked to pay for it (EditRoleQueue.cancelCDAndFight): its ChallengeClearCD
            // tokens clear it.
            s.Register(NetProtocol.CP_LOAD_ARENALIST, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Ladder == null || p.Ladder.count <= 0 || (World.Now() - p.Ladder.cdtime < Config.Int(Config.Setting1("ChallengeCD"), "Value")
                    && !p.Take(Currency(p, ResourceType.TOKEN), Config.Int(Config.Setting1("ChallengeClearCD"), "Value"))))
                    return Server.Error(Refused);
                p.Ladder.cdtime = 0;
                int last = p.LadderReports.list.Count > 0 ? p.LadderReports.list[0].chgeid : 0;
                Player above = null, below = null;
                foreach (Player o in Opponents(w, p, 2))
                {
                    if (o.Uid == last)
                        continue;
                    int r = Ladder(w, o).rank;
                    if (r < p.Ladder.rank && (above == null || r > above.Ladder.rank))
                        above = o;
                    if (r > p.Ladder.rank && (below == null || r < below.Ladder.rank))
                        below = o;
                }
                Player target = above ?? below;
                return Server.Reply(LadderRole(w, target));
            });
            s.Register(NetProtocol.CP_ARENA_ENTER, (body, session) =>
            {
                Player p = session.Player;
                Player target;
                if (p == null || p.Ladder == null || p.Ladder.count <= 0 || !w.Players.TryGetValue(Server.Read<ArenaEnter_Request>(body).targetuid, out target))
                    return Server.Error(Refused);
                p.Ladder.count--;
                p.Ladder.cdtime = World.Now();
                ArenaEnter_Response reply = new ArenaEnter_Response();
                reply.count = p.Ladder.count;
                reply.total = p.Ladder.total;
                reply.score = p.Ladder.score;
                reply.cdtime = p.Ladder.cdtime;
                return Server.Reply(reply);
            });
            // A fight's end (result 1 won): the group row's score won or lost and its rewards, the ranks swapped when a better one was beaten.
            s.Register(NetProtocol.CP_ARENA_RESULT, (body, session) =>
            {
                Player p = session.Player;
                ArenaResult_Request req = Server.Read<ArenaResult_Request>(body);
                Player target;
                if (p == null || p.Ladder == null || !w.Players.TryGetValue(req.targetuid, out target))
                    return Server.Error(Refused);
                bool won = req.result == 1;
                ArenaInfo me = p.Ladder, other = Ladder(w, target);
                Dictionary<string, object> row = Config.Row("Arena", 410000001 + me.group);
                me.total++;
                // A win adds the group row's score and a loss takes it off, as the win panel shows a change of either sign.
                int change = won ? Config.Int(row, "Integral") : -Config.Int(row, "Integral");
                me.score += change;
                if (won)
                {
                    me.victory++;
                    if (other.rank < me.rank)
                    {
                        int rank = me.rank;
                        me.rank = other.rank;
                        other.rank = rank;
                    }
                }
                string prefix = won ? "WinReward" : "LoseReward";
                if (Config.Int(row, prefix + "ID1") > 0)
                    w.Give(p, Config.Int(row, prefix + "ID1"), Config.Int(row, prefix + "Num1"));
                ArenaReport_Data report = new ArenaReport_Data();
                report.chgeid = target.Uid;
                report.chgename = target.Role.rolename;
                report.newrank = me.rank;
                report.result = req.result;
                report.time = World.Now();
                report.attackid = p.Uid;
                p.LadderReports.list.Insert(0, report);
                ArenaResult_Response reply = new ArenaResult_Response();
                reply.result = req.result;
                // The score won or lost by this fight (the win panel shows it beside the total), and the total.
                reply.score = change;
                reply.finalscore = me.score;
                return Server.Reply(reply);
            });
        }

        /// <summary>The trial ground's first level; its levels follow one by one.</summary>
        public const int ArcadeFirst = 130004001;
        /// <summary>The trial ground refused: a level not the current one, a sweep of one not yet won, no resets left.</summary>
        public const ushort ArcadeRefused = 1;

        /// <summary>The role's trial ground, set up on first sight: its first level, the resets of the role's VIP.</summary>
        static ProGrd_Response Arcade(Player p)
        {
            if (p.Arcade.templateidx == 0)
            {
                p.Arcade.templateidx = ArcadeFirst;
                p.Arcade.resetcount = Config.Int(Vip(p), "Testfield");
                p.Arcade.buyreset = Config.Int(Vip(p), "TestfieldBuy");
            }
            ModeTeam(p, TeamType.TEAM_TYPE_PROVING);
            return p.Arcade;
        }

        static void RegisterArcade(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_PROGRD, (body, session) =>
                session.Player == null || session.Player.Role == null ? Server.Error(LoginChain.Failed) : Server.Reply(Arcade(session.Player)));
            // The roles by the highest level they reached.
            s.Register(NetProtocol.CP_RANKING_PROGRD, (body, session) =>
            {
                RankingList list = new RankingList();
                foreach (Player o in w.Players.Values)
                {
                    if (o.Role == null || o.Arcade.highestidx == 0)
                        continue;
                    RankingData r = new RankingData();
                    r.uid = o.Uid;
                    r.rolename = o.Role.rolename;
                    r.templateidx = o.Arcade.highestidx;
                    r.avatar = 1;
                    list.list.Add(r);
                }
                list.list.Sort((a, b) => b.templateidx.CompareTo(a.templateidx));
                for (int i = 0; i < list.list.Count; i++)
                    list.list[i].ranking = i + 1;
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_SELFRANK_PROGRD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                RankingData r = new RankingData();
                r.uid = p.Uid;
                r.rolename = p.Role.rolename;
                r.templateidx = Arcade(p).highestidx;
                r.ranking = r.templateidx == 0 ? 0 : 1;
                foreach (Player o in w.Players.Values)
                {
                    if (o != p && r.templateidx != 0 && o.Arcade.highestidx > r.templateidx)
                        r.ranking++;
                }
                return Server.Reply(r);
            });
            // The current level, fought (type 1) or swept (type 2, only a level won before).
            s.Register(NetProtocol.CP_ENTER_PROGRD, (body, session) =>
            {
                Player p = session.Player;
                ProGrd_Request req = Server.Read<ProGrd_Request>(body);
                if (p == null || req.templateidx != Arcade(p).templateidx || Config.Row("level", req.templateidx) == null
                    || (req.type == 2 && req.templateidx > p.Arcade.highestidx))
                    return Server.Error(ArcadeRefused);
                p.Arcade.type = req.type;
                return Server.Reply(null);
            });
            // A level's end (result 1 won): its gold and drop, the score, the next level. A lost one's heroes' and enemies' health
            // (ArcadeMG.sendCombatHPData) is kept, which the trial ground's data gives back (saveArcadeHPData); a win clears it,
            // as the client does.
            s.Register(NetProtocol.CP_EXTRACT_PROGRD, (body, session) =>
            {
                Player p = session.Player;
                ProGrd_Request req = Server.Read<ProGrd_Request>(body);
                if (p == null || req.templateidx != Arcade(p).templateidx || p.Arcade.type == 0)
                    return Server.Error(ArcadeRefused);
                p.Arcade.type = 0;
                p.Arcade.my_hero_state.Clear();
                p.Arcade.enemy_hero_state.Clear();
                if (req.result != 1)
                {
                    p.Arcade.my_hero_state.AddRange(req.my_hero);
                    p.Arcade.enemy_hero_state.AddRange(req.enemy_hero);
                    return Server.Reply(null);
                }
                ItemList_Response items = new ItemList_Response();
                Dictionary<string, object> level = Config.Row("level", req.templateidx);
                if (Config.Int(level, "RewardGold") > 0)
                    items.list.Add(w.Give(p, w.GoldTid, Config.Int(level, "RewardGold")));
                Dictionary<string, object> content = Config.Row("LevelContent", req.templateidx + 400000);
                if (Config.Int(content, "ItemDrop1") != 0)
                    items.list.Add(w.Give(p, Config.Int(content, "ItemDrop1"), 1));
                p.Arcade.score += Config.Int(Config.Setting1("DungeonScoreBase"), "Value");
                p.Arcade.highestidx = Math.Max(p.Arcade.highestidx, req.templateidx);
                if (Config.Row("level", req.templateidx + 1) != null)
                    p.Arcade.templateidx = req.templateidx + 1;
                return Server.Reply(items);
            });
            // The line-up editor's reset (ArcadeMG.resetArcadeHPRequest): the kept health cleared, every hero and enemy whole again.
            s.Register(NetProtocol.CP_PROGRD_RESET_HERO, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(ArcadeRefused);
                p.Arcade.my_hero_state.Clear();
                p.Arcade.enemy_hero_state.Clear();
                return Server.Reply(null);
            });
            // Back to the first level, for one of the day's resets.
            s.Register(NetProtocol.CP_RESET_PROGRD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || Arcade(p).resetcount <= 0)
                    return Server.Error(ArcadeRefused);
                p.Arcade.resetcount--;
                p.Arcade.templateidx = ArcadeFirst;
                return Server.Reply(p.Arcade);
            });
            s.Register(NetProtocol.CP_BUY_RESET, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || Arcade(p).buyreset <= 0 || !p.Take(Currency(p, ResourceType.TOKEN), Config.Int(Config.Setting1("DungeonResetGold"), "Value")))
                    return Server.Error(ArcadeRefused);
                p.Arcade.buyreset--;
                p.Arcade.templateidx = ArcadeFirst;
                return Server.Reply(p.Arcade);
            });
        }

        /// <summary>The expedition's first node; fights and chests follow in turn.</summary>
        public const int ExpeditionFirst = 130019001;
        /// <summary>The expedition's currency (its chests pay it, its shop takes it) and the coliseum's (holy fire).</summary>
        public const int ExpeditionCoin = 120603005, HolyFire = 120603004;

        /// <summary>A new road: nothing passed, an opponent for each fight node, as many resets used as before.</summary>
        static ExpeditionTowerInfo NewExpedition(World w, Player p, int resets)
        {
            ExpeditionTowerInfo e = new ExpeditionTowerInfo();
            e.reset_count = resets;
            e.update_time = World.Now();
            int fights = 0;
            for (int id = ExpeditionFirst; Config.Row("level", id) != null; id++)
            {
                if (Config.Int(Config.Row("level", id), "Type") == (int)LevelType.YuanZheng)
                    fights++;
            }
            List<Player> others = Opponents(w, p, fights);
            for (int i = 0; i < fights; i++)
                e.enemy_player_list.Add(others[i % others.Count].Uid);
            return e;
        }

        /// <summary>
        /// An expedition node's end, as CP_TOWER_RESULT reports it (its expedition_result): the current node won (a fight)
        /// or opened (a chest, its expedition currency from the Expedition row, in the reply) is passed, and the health left
        /// of both sides is kept. A won fight's reply holds the corps and its living heroes for the win panel; a lost one's
        /// is empty (the client then reopens the expedition). A chest opened is opened again for tokens (diamond_open).
        /// Null: not the node that is next, or a paid open short of tokens.
        /// </summary>
        public static Tower_Result_Response ExpeditionResult(World w, Player p, TowerResult_Request req)
        {
            Tower_Expedition_Result r = req.expedition_result;
            if (p.Expedition == null || r == null)
                return null;
            Dictionary<string, object> chest = Config.Row("Expedition", r.toweridx + 400000);
            if (r.diamond_open)
            {
                // A paid open of the chest just opened (its panel's): the tokens (ExpeditionInitial, Step more an open
                // before, up to Peak), its VipChestReward in the expedition's currency.
                int cost = Math.Min(Config.Int(Config.Setting1("ExpeditionInitial"), "Value") + Config.Int(Config.Setting1("ExpeditionStep"), "Value") * p.ChestPaidOpens,
                    Config.Int(Config.Setting1("ExpeditionPeak"), "Value"));
                if (chest == null || r.toweridx != p.Expedition.curr_toweridx || !p.Take(Currency(p, ResourceType.TOKEN), cost))
                    return null;
                p.ChestPaidOpens++;
                Tower_Result_Response paid = new Tower_Result_Response();
                paid.items.Add(w.Give(p, ExpeditionCoin, Config.Int(chest, "VipChestReward")));
                return paid;
            }
            int next = p.Expedition.curr_toweridx == 0 ? ExpeditionFirst : p.Expedition.curr_toweridx + 1;
            if (r.toweridx != next)
                return null;
            Tower_Result_Response reply = new Tower_Result_Response();
            p.Expedition.my_hero_state.Clear();
            p.Expedition.my_hero_state.AddRange(r.my_hero);
            p.Expedition.enemy_hero_state.Clear();
            if (!r.win)
            {
                p.Expedition.enemy_hero_state.AddRange(r.enemy_hero);
                return reply;
            }
            p.Expedition.curr_toweridx = r.toweridx;
            p.ChestPaidOpens = 0;
            if (chest != null)
            {
                reply.items.Add(w.Give(p, ExpeditionCoin, Config.Int(chest, "ChestReward")));
                return reply;
            }
            reply.mclevel = p.Role.mclevel;
            reply.mctub = p.Role.mctub;
            reply.appraise = req.appraise;
            reply.passtime = req.passtime;
            foreach (int herotid in req.list)
            {
                Hero_Response hero = p.Heroes.Find(h => h.herotid == herotid);
                if (hero != null)
                    reply.heros.Add(new Tower_Hero_Response { herotid = herotid, level = hero.herolv, exp = hero.exptub });
            }
            return reply;
        }

        static void RegisterExpedition(Server s, World w)
        {
            s.Register(NetProtocol.CP_TOWER_LOAD_EXPEDITION, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                if (p.Expedition == null)
                    p.Expedition = NewExpedition(w, p, 0);
                ModeTeam(p, TeamType.TEAM_TYPE_EXPEDITION);
                return Server.Reply(p.Expedition);
            });
            // A new road, while the role's VIP allows another reset today.
            s.Register(NetProtocol.CP_TOWER_RESET_EXPEDITON, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Expedition == null || p.Expedition.reset_count >= Config.Int(Vip(p), "Expedition"))
                    return Server.Error(Refused);
                p.Expedition = NewExpedition(w, p, p.Expedition.reset_count + 1);
                return Server.Reply(null);
            });
        }

        /// <summary>A role's coliseum place, made on first sight: the next rank, the day's tries of its VIP, its main line-up
        /// as the first of its three defence and attack teams.</summary>
        static ArenaPlayerData Coliseum(World w, Player o)
        {
            if (o.Coliseum != null)
                return o.Coliseum;
            int ranked = 0;
            foreach (Player x in w.Players.Values)
            {
                if (x.Coliseum != null)
                    ranked++;
            }
            o.Coliseum = new ArenaPlayerData();
            o.Coliseum.uid = o.Uid;
            o.Coliseum.rank = ranked + 1;
            o.Coliseum.count = Config.Int(Vip(o), "JueDou");
            o.ColiseumEarnedTo = World.Now();
            List<Hero_Response> heroes = TeamHeroes(o, TeamType.TEAM_TYPE_NORMAL);
            for (int i = 0; i < 3; i++)
            {
                TeamData keep = new TeamData();
                TeamData attack = new TeamData();
                if (i == 0 && heroes.Count > 0)
                    keep.heroid1 = attack.heroid1 = heroes[0].herotid;
                o.ColiseumDefence.list.Add(keep);
                o.ColiseumAttack.list.Add(attack);
            }
            return o.Coliseum;
        }

        /// <summary>A coliseum rank's gold an hour, as ColiseumPanelLogic.GetEveryHourAwardCount shows it: within the first JueDou
        /// band (610000001 to 610000006) whose Ranking holds the rank, its Coefficient1 less one for each Coefficient2 ranks past
        /// its Coefficient3; past them, 610000007's Coefficient1.</summary>
        static int ColiseumHourly(int rank)
        {
            if (rank == 0)
                return 0;
            for (int id = 610000001; id <= 610000006; id++)
            {
                Dictionary<string, object> band = Config.Row("JueDou", id);
                if (rank <= Config.Int(band, "Ranking"))
                    return Config.Int(band, "Coefficient1") - (rank - Config.Int(band, "Coefficient3")) / Config.Int(band, "Coefficient2");
            }
            return Config.Int(Config.Row("JueDou", 610000007), "Coefficient1");
        }

        /// <summary>Credits the role's coliseum earnings at its rank's hourly gold for the time since they were last credited, pro rata.</summary>
        static void ColiseumEarn(Player o)
        {
            long part = (long)ColiseumHourly(o.Coliseum.rank) * (World.Now() - o.ColiseumEarnedTo) + o.ColiseumEarnedPart;
            o.Coliseum.totalgold += (int)(part / 3600);
            o.ColiseumEarnedPart = (int)(part % 3600);
            o.ColiseumEarnedTo = World.Now();
        }

        static Cmd.ChallengeData ColiseumTarget(World w, Player o)
        {
            Cmd.ChallengeData c = new Cmd.ChallengeData();
            c.chgeid = o.Uid;
            c.rank = Coliseum(w, o).rank;
            c.victory = o.Coliseum.victory;
            c.rolename = o.Role.rolename;
            c.mclevel = o.Role.mclevel;
            c.figureidx = o.Heroes.Count > 0 ? o.Heroes[0].herotid : 0;
            return c;
        }

        static ArenaReport_Data ColiseumReport(Player other, int oldrank, int newrank, int result, int attackid)
        {
            ArenaReport_Data report = new ArenaReport_Data();
            report.chgeid = other.Uid;
            report.chgename = other.Role.rolename;
            report.oldrank = oldrank;
            report.newrank = newrank;
            report.result = result;
            report.time = World.Now();
            report.attackid = attackid;
            return report;
        }

        static List<Hero_Response> DefenceHeroes(Player o, TeamData team)
        {
            List<Hero_Response> heroes = new List<Hero_Response>();
            foreach (int tid in new[] { team.heroid1, team.heroid2, team.heroid3, team.heroid4 })
            {
                Hero_Response h = o.Heroes.Find(x => x.herotid == tid);
                if (tid != 0 && h != null)
                    heroes.Add(h);
            }
            return heroes;
        }

        /// <summary>Three teams, each of heroes the role holds (0: an empty place).</summary>
        static bool OwnTeams(Player p, List<TeamData> teams)
        {
            if (teams.Count != 3)
                return false;
            foreach (TeamData team in teams)
            {
                foreach (int tid in new[] { team.heroid1, team.heroid2, team.heroid3, team.heroid4 })
                {
                    if (tid != 0 && !p.Heroes.Exists(h => h.herotid == tid))
                        return false;
                }
            }
            return true;
        }

        static void RegisterColiseum(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_ARENAROLEINFO, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(LoginChain.Failed);
                // The defence's fight capacity: the role's, as its line-up last sent it.
                Coliseum(w, session.Player).keepavgfc = session.Player.Role.ftcapacity;
                ColiseumEarn(session.Player);
                return Server.Reply(session.Player.Coliseum);
            });
            s.Register(NetProtocol.CP_LOAD_ARENAROLETEAM, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(LoginChain.Failed);
                Coliseum(w, session.Player);
                return Server.Reply(session.Player.ColiseumDefence);
            });
            s.Register(NetProtocol.CP_LOAD_ATTACKTEAM, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(LoginChain.Failed);
                Coliseum(w, session.Player);
                return Server.Reply(session.Player.ColiseumAttack);
            });
            // The editors' three teams, kept as sent while each holds heroes of the role only.
            s.Register(NetProtocol.CP_SETUP_KEEPTEAM, (body, session) =>
            {
                KTeamData_list teams = Server.Read<KTeamData_list>(body);
                if (session.Player == null || session.Player.Coliseum == null || !OwnTeams(session.Player, teams.list))
                    return Server.Error(Refused);
                session.Player.ColiseumDefence = teams;
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_SETUP_ATTACKTEAM, (body, session) =>
            {
                ATeamData_list teams = Server.Read<ATeamData_list>(body);
                if (session.Player == null || session.Player.Coliseum == null || !OwnTeams(session.Player, teams.list))
                    return Server.Error(Refused);
                session.Player.ColiseumAttack = teams;
                return Server.Reply(null);
            });
            // Three opponents from the roles the stand-in holds (made up with generated ones), nearest in rank first.
            s.Register(NetProtocol.CP_LOAD_CHALLENGEOBJ, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int mine = Coliseum(w, p).rank;
                List<Player> others = Opponents(w, p, 3);
                others.Sort((a, b) => Math.Abs(Coliseum(w, a).rank - mine).CompareTo(Math.Abs(Coliseum(w, b).rank - mine)));
                Challenge_list list = new Challenge_list();
                for (int i = 0; i < 3; i++)
                    list.list.Add(ColiseumTarget(w, others[i]));
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_LOAD_CHALLENGETEAM, (body, session) =>
            {
                Player o;
                if (session.Player == null || !w.Players.TryGetValue(Server.Read<ChallengeLock_Request>(body).chgeid, out o) || o.Role == null)
                    return Server.Error(Refused);
                Coliseum(w, o);
                ChallengeTeam_list teams = new ChallengeTeam_list();
                teams.list1.AddRange(DefenceHeroes(o, o.ColiseumDefence.list[0]));
                teams.list2.AddRange(DefenceHeroes(o, o.ColiseumDefence.list[1]));
                teams.list3.AddRange(DefenceHeroes(o, o.ColiseumDefence.list[2]));
                return Server.Reply(teams);
            });
            s.Register(NetProtocol.CP_LOAD_ARENAITEMS, (body, session) => WornItems(w, body));
            // A fight: one of the day's tries, after the cooldown.
            s.Register(NetProtocol.CP_ENTER_ARENAFIGHT, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Coliseum == null || p.Coliseum.count <= 0 || !w.Players.ContainsKey(Server.Read<ArenaEnter_Request>(body).targetuid)
                    || World.Now() - p.Coliseum.cdtime < Config.Int(Config.Setting1("JueDouTiaoZhan"), "Value"))
                    return Server.Error(Refused);
                p.Coliseum.count--;
                p.Coliseum.cdtime = World.Now();
                return Server.Reply(null);
            });
            // Its end (result 1: two of three rounds won): the ranks swapped when a better one was beaten, and the hour's pay
            // of the rank held (JueDou row) in holy fire.
            s.Register(NetProtocol.CP_PVPFIGHT_RESULT, (body, session) =>
            {
                Player p = session.Player;
                FightResult_Request req = Server.Read<FightResult_Request>(body);
                Player target;
                if (p == null || p.Coliseum == null || !w.Players.TryGetValue(req.chgeid, out target))
                    return Server.Error(Refused);
                ArenaPlayerData me = p.Coliseum, other = Coliseum(w, target);
                int myOld = me.rank, otherOld = other.rank;
                ColiseumEarn(p);
                ColiseumEarn(target);
                me.total++;
                ItemList_Response items = new ItemList_Response();
                if (req.result == 1)
                {
                    me.victory++;
                    if (other.rank < me.rank)
                    {
                        int rank = me.rank;
                        me.rank = other.rank;
                        other.rank = rank;
                    }
                    Dictionary<string, object> band = null;
                    for (int id = 610000001; Config.Row("JueDou", id) != null && band == null; id++)
                    {
                        if (me.rank <= Config.Int(Config.Row("JueDou", id), "Ranking"))
                            band = Config.Row("JueDou", id);
                    }
                    items.list.Add(w.Give(p, HolyFire, Config.Int(band, "Coefficient1")));
                }
                // The fight in both roles' battle reports: each names the other and its own ranks.
                p.ColiseumReports.list.Insert(0, ColiseumReport(target, myOld, me.rank, req.result, p.Uid));
                target.ColiseumReports.list.Insert(0, ColiseumReport(p, otherOld, other.rank, req.result, p.Uid));
                return Server.Reply(items);
            });
            // The earnings claimed (the award button, once the panel shows some): credited to now, paid in gold and cleared.
            s.Register(NetProtocol.CP_GET_ARENAGOLD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Coliseum == null)
                    return Server.Error(Refused);
                ColiseumEarn(p);
                if (p.Coliseum.totalgold <= 0)
                    return Server.Error(Refused);
                ItemList_Response paid = new ItemList_Response();
                paid.list.Add(w.Give(p, w.GoldTid, p.Coliseum.totalgold));
                p.Coliseum.totalgold = 0;
                return Server.Reply(paid);
            });
            s.Register(NetProtocol.CP_LOAD_FIGHTRECORD, (body, session) =>
                session.Player == null ? Server.Error(LoginChain.Failed) : Server.Reply(session.Player.ColiseumReports));
            // The coliseum's ranking: the roles that have entered it, best rank first.
            s.Register(NetProtocol.CP_LOAD_ARENARANKING, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                ArenaRank_List ranking = new ArenaRank_List();
                foreach (Player o in w.Players.Values)
                {
                    if (o.Coliseum == null || o.Role == null)
                        continue;
                    ArenaRank_Data row = new ArenaRank_Data();
                    row.uid = o.Uid;
                    row.rolename = o.Role.rolename;
                    row.rank = o.Coliseum.rank;
                    row.victory = o.Coliseum.victory;
                    ranking.list.Add(row);
                }
                ranking.list.Sort((a, b) => a.rank.CompareTo(b.rank));
                return Server.Reply(ranking);
            });
        }

        /// <summary>The role's record of the arena-type shops, made on first load.</summary>
        static AshopData ModeShops(Player p)
        {
            if (p.ModeShops == null)
            {
                p.ModeShops = new AshopData();
                p.ModeShops.autoupts = p.ModeShops.expedition_autoupts = p.ModeShops.juedou_autoupts = World.Now();
            }
            return p.ModeShops;
        }

        /// <summary>The ladder's currency (honour, which its panel and store count) and the arcade's (its store's rows and
        /// StoreLogic's slot 0: the arcade score, which the arcade's panels count).</summary>
        public const int Honour = 120603003, ArcadeScore = 120603002;

        /// <summary>Takes a price in a shop's currency: from the arcade score, or from the currency's stack; false (nothing taken) when short.</summary>
        static bool Pay(Player p, int currency, int price)
        {
            if (currency != ArcadeScore)
                return p.Take(p.Stack(currency), price);
            if (p.Arcade.score < price)
                return false;
            p.Arcade.score -= price;
            return true;
        }

        /// <summary>
        /// A buy from a shop's table (HonourShopList, CrusadeShop, ExpeditionShop, JuedouShop): once a row until the shop is refreshed, its price taken
        /// in its currency; the reply holds the item bought as the client adds it.
        /// </summary>
        static KeyValuePair<ushort, object> BuyShopItem(World w, Player p, string table, AShopType type, byte[] body)
        {
            int id = Server.Read<TemplateIdx_Request>(body).templateidx;
            Dictionary<string, object> row = Config.Row(table, id);
            if (p == null || p.Role == null || row == null || ModeShops(p).list.Exists(i => i.shoptid == id && i.type == type)
                || !Pay(p, Config.Int(row, "CurrencyType"), Config.Int(row, "Price")))
                return Server.Error(Refused);
            p.ModeShops.list.Add(new AshopItem { shoptid = id, type = type });
            ItemList_Response items = new ItemList_Response();
            items.list.Add(w.Give(p, Config.Int(row, "ItemID"), Config.Int(row, "ItemNum")));
            return Server.Reply(items);
        }

        /// <summary>A shop refreshed by hand: its bought rows for sale again, for its currency at the cost its Setting1 rows
        /// give (Initial + Step a refresh so far, which <paramref name="refreshes"/> reads and <paramref name="counted"/> adds to,
        /// up to Peak).</summary>
        static KeyValuePair<ushort, object> RefreshShop(Player p, string setting, AShopType type, int currency,
            Func<AshopData, int> refreshes, Action<AshopData> counted)
        {
            if (p == null || p.Role == null)
                return Server.Error(Refused);
            int cost = Math.Min(Config.Int(Config.Setting1(setting + "Initial"), "Value") + Config.Int(Config.Setting1(setting + "Step"), "Value") * refreshes(ModeShops(p)),
                Config.Int(Config.Setting1(setting + "Peak"), "Value"));
            if (!Pay(p, currency, cost))
                return Server.Error(Refused);
            ModeShops(p).list.RemoveAll(i => i.type == type);
            counted(p.ModeShops);
            return Server.Reply(p.ModeShops);
        }

        /// <summary>The ladder's, the arcade's, the expedition's and the coliseum's shops (the arena-type shops share their load).</summary>
        static void RegisterModeShops(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_ARENASHOP, (body, session) =>
                session.Player == null || session.Player.Role == null ? Server.Error(LoginChain.Failed) : Server.Reply(ModeShops(session.Player)));
            s.Register(NetProtocol.CP_BUY_ARENASHOPITEM, (body, session) => BuyShopItem(w, session.Player, "HonourShopList", AShopType.ASHOP_TYPE_ARENA, body));
            s.Register(NetProtocol.CP_BUY_PROGRD_SHOPITEM, (body, session) => BuyShopItem(w, session.Player, "CrusadeShop", AShopType.ASHOP_TYPE_PROGRD, body));
            s.Register(NetProtocol.CP_MANUALUP_ARENASHOP, (body, session) =>
                RefreshShop(session.Player, "HonourShop", AShopType.ASHOP_TYPE_ARENA, Honour, d => d.upcount, d => d.upcount++));
            s.Register(NetProtocol.CP_MANUALUP_PROGRD_SHOP, (body, session) =>
                RefreshShop(session.Player, "CrusadeShop", AShopType.ASHOP_TYPE_PROGRD, ArcadeScore, d => d.progrd_upcount, d => d.progrd_upcount++));
            s.Register(NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, (body, session) => BuyShopItem(w, session.Player, "ExpeditionShop", AShopType.ASHOP_TYPE_EXPEDITION, body));
            s.Register(NetProtocol.CP_BUY_JUEDOU_SHOPITEM, (body, session) => BuyShopItem(w, session.Player, "JuedouShop", AShopType.ASHOP_TYPE_JUEDOU, body));
            s.Register(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, (body, session) =>
                RefreshShop(session.Player, "ExpeditionShop", AShopType.ASHOP_TYPE_EXPEDITION, ExpeditionCoin, d => d.expedition_upcount, d => d.expedition_upcount++));
            s.Register(NetProtocol.CP_MANUALUP_JUEDOU_SHOP, (body, session) =>
                RefreshShop(session.Player, "JueDouShop", AShopType.ASHOP_TYPE_JUEDOU, HolyFire, d => d.juedou_upcount, d => d.juedou_upcount++));
        }

        /// <summary>All of the boss's fights used today (the role's VIP count).</summary>
        public const ushort BossAllUsed = 11092;
        /// <summary>The boss is dead.</summary>
        public const ushort BossAllCleared = 11093;
        /// <summary>The world boss's level; its boss is its content's first monster.</summary>
        public const int BossLevel = 130016001;

        /// <summary>Today's boss: up all day (UTC), its health a thousand a level of its monster; a new day brings it back.</summary>
        static WorldBossInfo Boss(World w)
        {
            int today = (int)new DateTimeOffset(DateTime.UtcNow.Date).ToUnixTimeSeconds();
            if (w.TodaysBoss == null || w.TodaysBoss.starttime != today)
            {
                w.TodaysBoss = new WorldBossInfo();
                w.TodaysBoss.templateidx = Config.Int(Config.Row("LevelContent", BossLevel + 400000), "Monster1");
                w.TodaysBoss.toweridx = BossLevel;
                w.TodaysBoss.starttime = today;
                w.TodaysBoss.endtime = today + 24 * 3600 - 1;
                w.TodaysBoss.currentlv = Math.Max(1, Config.Int(Config.Row("level", BossLevel), "MonsterLevel"));
                w.TodaysBoss.defaulthp = w.TodaysBoss.currenthp = 1000 * w.TodaysBoss.currentlv;
                w.BossDamage.Clear();
            }
            return w.TodaysBoss;
        }

        static void RegisterWorldBoss(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_WORLDBOSS, (body, session) =>
                session.Player == null ? Server.Error(LoginChain.Failed) : Server.Reply(Boss(w)));
            s.Register(NetProtocol.CP_SELF_WORLDBOSS, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                WorldBossRole fights = session.Player.BossFights;
                if (fights.timestamp < Boss(w).starttime)
                {
                    fights.count = fights.totaldamage = 0;
                    fights.timestamp = w.TodaysBoss.starttime;
                }
                return Server.Reply(fights);
            });
            // The roles by the damage they did today.
            s.Register(NetProtocol.CP_RANK_WORLDBOSS, (body, session) =>
            {
                Boss(w);
                BossRoleList list = new BossRoleList();
                foreach (KeyValuePair<int, int> d in w.BossDamage)
                {
                    BossRole r = new BossRole();
                    r.uid = d.Key;
                    r.totaldamage = d.Value;
                    r.rolename = w.Players[d.Key].Role.rolename;
                    r.avatar = 1;
                    list.list.Add(r);
                }
                list.list.Sort((a, b) => b.totaldamage.CompareTo(a.totaldamage));
                for (int i = 0; i < list.list.Count; i++)
                    list.list[i].index = i + 1;
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_ENTER_WORLDBOSS, (body, session) =>
            {
                Player p = session.Player;
                WorldBossInfo boss = Boss(w);
                if (p == null || Server.Read<TemplateIdx_Request>(body).templateidx != boss.templateidx)
                    return Server.Error(Refused);
                if (boss.currenthp <= 0)
                    return Server.Error(BossAllCleared);
                if (p.BossFights.timestamp < boss.starttime)
                    p.BossFights = new WorldBossRole();
                if (p.BossFights.count >= Config.Int(Vip(p), "WorldBoss"))
                    return Server.Error(BossAllUsed);
                p.BossFights.count++;
                p.BossFights.timestamp = boss.starttime;
                return Server.Reply(boss);
            });
            // A fight's damage comes off the boss; it pays the level's gold.
            s.Register(NetProtocol.CP_RESULT_WORLDBOSS, (body, session) =>
            {
                Player p = session.Player;
                BossResult_Request req = Server.Read<BossResult_Request>(body);
                WorldBossInfo boss = Boss(w);
                if (p == null || req.templateidx != boss.templateidx || p.BossFights.count == 0 || req.totaldamage < 0)
                    return Server.Error(Refused);
                int damage = Math.Min(req.totaldamage, boss.currenthp);
                boss.currenthp -= damage;
                p.BossFights.totaldamage += damage;
                int done;
                w.BossDamage.TryGetValue(p.Uid, out done);
                w.BossDamage[p.Uid] = done + damage;
                ItemList_Response items = new ItemList_Response();
                items.list.Add(w.Give(p, w.GoldTid, Config.Int(Config.Row("level", BossLevel), "RewardGold")));
                return Server.Reply(items);
            });
        }

        /// <summary>A maze's resets bought up to the role's VIP allowance.</summary>
        public const ushort MazeNoMoreResets = 11084;
        /// <summary>Seconds between two entries of a maze.</summary>
        public const int MazeEnterCD = 60;

        static OtherTower_Response Maze(Player p, int braveId)
        {
            OtherTower_Response m;
            if (!p.Mazes.TryGetValue(braveId, out m))
            {
                m = new OtherTower_Response();
                m.toweridx = braveId;
                p.Mazes[braveId] = m;
            }
            return m;
        }

        /// <summary>The maze (Brave row) a level belongs to, or 0.</summary>
        static int MazeOf(int levelId)
        {
            foreach (Dictionary<string, object> row in Config.Table("Brave"))
            {
                if (Array.IndexOf(((string)row["RelateLevel"]).Split(','), levelId.ToString()) >= 0)
                    return Config.Int(row, "ID");
            }
            return 0;
        }

        static void RegisterMaze(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_OTHERTOWER, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                OtherTower_List list = new OtherTower_List();
                foreach (Dictionary<string, object> row in Config.Table("Brave"))
                    list.list.Add(Maze(session.Player, Config.Int(row, "ID")));
                return Server.Reply(list);
            });
            // A maze's tries back, for the price of the resets bought so far, while the role's VIP allows another.
            s.Register(NetProtocol.CP_TOWER_BUYTIME, (body, session) =>
            {
                Player p = session.Player;
                Dictionary<string, object> brave = Config.Row("Brave", Server.Read<TowerIdx_Request>(body).toweridx);
                if (p == null || brave == null)
                    return Server.Error(Refused);
                OtherTower_Response m = Maze(p, Config.Int(brave, "ID"));
                if (m.reset >= Config.Int(Vip(p), "BraveBuy"))
                    return Server.Error(MazeNoMoreResets);
                int cost = Math.Min(Config.Int(brave, "ResetCost") + Config.Int(brave, "CostStep") * m.reset, Config.Int(brave, "MaxCost"));
                if (!p.Take(Currency(p, ResourceType.TOKEN), cost))
                    return Server.Error(Refused);
                m.reset++;
                m.cdtime = 0;
                return Server.Reply(m);
            });
            // A level entered (story or maze): its energy (Combat answers its result), a try left (the level's own, and its maze's with the cooldown over).
            s.Register(NetProtocol.CP_ENTER_TOWER, (body, session) =>
            {
                Player p = session.Player;
                int levelId = Server.Read<TowerIdx_Request>(body).toweridx;
                Dictionary<string, object> level = Config.Row("level", levelId);
                if (p == null || level == null)
                    return Server.Error(Refused);
                Tower_Response t;
                if (Config.Int(level, "EnterTime") > 0 && p.StoryLevels.TryGetValue(levelId, out t) && t.passnum >= Config.Int(level, "EnterTime"))
                    return Server.Error(Refused);
                int braveId = MazeOf(levelId);
                OtherTower_Response m = braveId == 0 ? null : Maze(p, braveId);
                if (m != null && (m.enter >= Config.Int(Vip(p), "Brave") + m.reset || World.Now() < m.cdtime + MazeEnterCD))
                    return Server.Error(Refused);
                // 30% of the energy now, as the client shows it; the rest with the won level's result (Combat).
                if (!p.Take(Currency(p, ResourceType.ENERGY), (int)Math.Round(Config.Int(level, "ItemNum") * 0.3)))
                    return Server.Error(EnergyShort);
                if (m != null)
                {
                    m.enter++;
                    m.cdtime = World.Now();
                }
                p.LevelInPlay = levelId;
                return Server.Reply(null);
            });
        }

        /// <summary>The level's record, made on first play.</summary>
        public static Tower_Response Tower(Player p, int levelId)
        {
            Tower_Response t;
            if (!p.StoryLevels.TryGetValue(levelId, out t))
            {
                t = new Tower_Response();
                t.toweridx = levelId;
                p.StoryLevels[levelId] = t;
            }
            return t;
        }

        /// <summary>The stars won on a floor's levels, all three difficulties (elite +1000, legend +2000).</summary>
        static int FloorStars(Player p, Dictionary<string, object> tower)
        {
            int stars = 0;
            foreach (string id in ((string)tower["TowerSubLevel"]).Split(','))
            {
                for (int d = 0; d < 3; d++)
                {
                    Tower_Response t;
                    if (p.StoryLevels.TryGetValue(int.Parse(id) + 1000 * d, out t))
                        stars += t.appraise;
                }
            }
            return stars;
        }

        static Dictionary<string, object> Vip(Player p)
        {
            return Config.Find("Vip", "Level", p.Role.viplevel);
        }

        /// <summary>The role's stack of a currency (any template of it), or null.</summary>
        public static ItemData_Response Currency(Player p, ResourceType type)
        {
            foreach (ItemData_Response item in p.Items)
            {
                Dictionary<string, object> row = Config.Row("Item", item.templateidx);
                if (row != null && Config.Int(row, "Type") == 10 && Config.Int(row, "SubType") == (int)type)
                    return item;
            }
            return null;
        }
    }
}
