// Stand-in for the game server's answers to the level modes (F15-F21),
// each computed from the request and the role's state in the World, with the costs and rewards of the shipped config rows.
using System;
using System.Collections.Generic;
using System.IO;
using Cmd;
using Microsoft.Data.Sqlite;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The story levels played: tries, best stars, resets (toweridx: the level's id).</summary>
        public Dictionary<int, Tower_Response> Towers = new Dictionary<int, Tower_Response>();
        /// <summary>The star rewards claimed, by floor (tower id): their indices, 1-based.</summary>
        public Dictionary<int, List<int>> TowerStars = new Dictionary<int, List<int>>();
        /// <summary>When the next sweep may start (seconds since 1970).</summary>
        public int MopupTime;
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
            s.Register(NetProtocol.CP_GET_TOWERS, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                TowerList_Response list = new TowerList_Response();
                list.list.AddRange(session.Player.Towers.Values);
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
                items.list.Add(Give(w, p, Config.Int(reward, "LevelStarReward" + req.starnum), Config.Int(reward, "RewardNum" + req.starnum)));
                return Server.Reply(items);
            });
            // A level's tries back to none, for its reset cost in tokens.
            s.Register(NetProtocol.CP_TOWER_RESET, (body, session) =>
            {
                Player p = session.Player;
                TowerIdx_Request req = Server.Read<TowerIdx_Request>(body);
                Dictionary<string, object> level = Config.Row("level", req.toweridx);
                if (p == null || level == null || !Take(p, Currency(p, ResourceType.TOKEN), Config.Int(level, "ResetCost")))
                    return Server.Error(Refused);
                Tower_Response t = Tower(p, req.toweridx);
                t.passnum = 0;
                t.reset++;
                return Server.Reply(null);
            });
            // A sweep of a passed level: its energy, a try, the level's drops and gold, and the cooldown of the role's VIP.
            s.Register(NetProtocol.CP_TOWER_MOPUP, (body, session) =>
            {
                Player p = session.Player;
                TowerIdx_Request req = Server.Read<TowerIdx_Request>(body);
                Dictionary<string, object> level = Config.Row("level", req.toweridx);
                Tower_Response t;
                if (p == null || level == null || !p.Towers.TryGetValue(req.toweridx, out t) || t.appraise == 0)
                    return Server.Error(Refused);
                int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                if (p.MopupTime > now + Config.Int(Config.Setting1("SaoDangTotalTime"), "Value"))
                    return Server.Error(MopupCooling);
                if (Config.Int(level, "EnterTime") > 0 && t.passnum >= Config.Int(level, "EnterTime"))
                    return Server.Error(Refused);
                ItemData_Response energy = Currency(p, ResourceType.ENERGY);
                if (!Take(p, energy, Config.Int(level, "ItemNum")))
                    return Server.Error(EnergyShort);
                t.passnum++;
                t.total++;
                p.MopupTime = Math.Max(p.MopupTime, now) + Config.Int(Vip(p), "GuanQiaSaoDangCD");
                Tower_Result_Response reply = new Tower_Result_Response();
                reply.mclevel = p.Role.mclevel;
                reply.mctub = p.Role.mctub;
                reply.appraise = t.appraise;
                reply.mopuptime = p.MopupTime;
                reply.energynum = energy == null ? 0 : energy.itemnum;
                Dictionary<string, object> content = Config.Row("LevelContent", req.toweridx + 400000);
                if (content != null && Config.Int(content, "ItemDrop1") != 0)
                    reply.items.Add(Give(w, p, Config.Int(content, "ItemDrop1"), 1));
                if (Config.Int(level, "RewardGold") > 0)
                    reply.items.Add(Give(w, p, CurrencyTid(ResourceType.GOLD), Config.Int(level, "RewardGold")));
                return Server.Reply(reply);
            });
            s.Register(NetProtocol.CP_RESET_MOPUPTIME, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || !Take(p, Currency(p, ResourceType.TOKEN), Config.Int(Config.Setting1("SaoDangCleanGold"), "Value")))
                    return Server.Error(Refused);
                p.MopupTime = 0;
                return Server.Reply(null);
            });
        }

        /// <summary>The level's record, made on first play.</summary>
        public static Tower_Response Tower(Player p, int levelId)
        {
            Tower_Response t;
            if (!p.Towers.TryGetValue(levelId, out t))
            {
                t = new Tower_Response();
                t.toweridx = levelId;
                p.Towers[levelId] = t;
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
                    if (p.Towers.TryGetValue(int.Parse(id) + 1000 * d, out t))
                        stars += t.appraise;
                }
            }
            return stars;
        }

        static Dictionary<string, object> Vip(Player p)
        {
            return Config.Find("Vip", "Level", p.Role.viplevel);
        }

        /// <summary>The currency item (Item type 10, its subtype the ResourceType) of the config rows.</summary>
        public static int CurrencyTid(ResourceType type)
        {
            Dictionary<string, object> row = Config.Find("Item", "SubType", (int)type, "Type", 10);
            return row == null ? 0 : Config.Int(row, "ID");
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

        /// <summary>Takes num from the stack; false (and nothing taken) when it holds fewer.</summary>
        public static bool Take(Player p, ItemData_Response item, int num)
        {
            if (num <= 0)
                return true;
            if (item == null || item.itemnum < num)
                return false;
            item.itemnum -= num;
            return true;
        }

        /// <summary>Adds num of a template to the bag (onto an unworn stack of it); gives the stack as it now stands.</summary>
        public static ItemData_Response Give(World w, Player p, int templateidx, int num)
        {
            foreach (ItemData_Response item in p.Items)
            {
                if (item.templateidx == templateidx && item.herotid == 0)
                {
                    item.itemnum += num;
                    return item;
                }
            }
            return w.AddItem(p, templateidx, num, 0);
        }
    }

    /// <summary>The shipped config rows (ConfigDB.sql, then Config/*.sql by name), read once into memory.</summary>
    public static class Config
    {
        static SqliteConnection s_Db;

        static SqliteConnection Db()
        {
            if (s_Db != null)
                return s_Db;
            DirectoryInfo root = new DirectoryInfo(AppContext.BaseDirectory);
            while (root != null && !File.Exists(Path.Combine(root.FullName, "Game.sln")))
                root = root.Parent;
            string dir = Path.Combine(root.FullName, "003_DragonBone", "StreamingAssets", "Database");
            SqliteConnection db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            List<string> files = new List<string>(Directory.GetFiles(Path.Combine(dir, "Config"), "*.sql"));
            files.Sort(StringComparer.Ordinal);
            files.Insert(0, Path.Combine(dir, "ConfigDB.sql"));
            foreach (string file in files)
            {
                using (SqliteCommand command = db.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(file);
                    command.ExecuteNonQuery();
                }
            }
            s_Db = db;
            return db;
        }

        public static Dictionary<string, object> Row(string table, int id)
        {
            return Find(table, "ID", id);
        }

        public static Dictionary<string, object> Setting1(string key)
        {
            return Find("Setting1", "Key", key);
        }

        /// <summary>The first row of a table whose columns hold the values given (column, value, column, value...).</summary>
        public static Dictionary<string, object> Find(string table, params object[] where)
        {
            lock (typeof(Config))
            {
                using (SqliteCommand command = Db().CreateCommand())
                {
                    List<string> terms = new List<string>();
                    for (int i = 0; i < where.Length; i += 2)
                    {
                        terms.Add("\"" + where[i] + "\" = $v" + i);
                        command.Parameters.AddWithValue("$v" + i, where[i + 1]);
                    }
                    command.CommandText = "SELECT * FROM \"" + table + "\" WHERE " + string.Join(" AND ", terms) + " ORDER BY rowid LIMIT 1";
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return null;
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.GetValue(i);
                        return row;
                    }
                }
            }
        }

        public static int Int(Dictionary<string, object> row, string column)
        {
            object v;
            if (row == null || !row.TryGetValue(column, out v) || v is DBNull)
                return 0;
            return Convert.ToInt32(v);
        }
    }
}
