// Stand-in for the game server's answers to the combat reports and level commands (C1-C6, F37),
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
        /// <summary>The level entered and not yet reported (0: none).</summary>
        public int LevelInPlay;
        /// <summary>The levels won: tries, passes, best rank (toweridx: the level's id).</summary>
        public Dictionary<int, Tower_Response> LevelsWon = new Dictionary<int, Tower_Response>();
        /// <summary>The monsters killed, by monster id, as the kill reports count them.</summary>
        public Dictionary<int, int> Kills = new Dictionary<int, int>();
        /// <summary>The orders of the last level played, as the anti-cheat report gives them.</summary>
        public List<TowerOrder> LastOrders = new List<TowerOrder>();
    }

    public static class Combat
    {
        /// <summary>Energy short for the level (LevelLogic shows its message).</summary>
        public const ushort EnergyShort = 11081;
        /// <summary>Not allowed: no such level, no level in play, no tries left.</summary>
        public const ushort Refused = 1;

        public static void Register(Server s)
        {
            World w = s.World;
            // A level's entry: its row, the tries left and the energy; the 30% of the cost the client shows is taken.
            s.Register(NetProtocol.CP_ENTER_TOWER, (body, session) =>
            {
                Player p = session.Player;
                TowerIdx_Request req = Server.Read<TowerIdx_Request>(body);
                Dictionary<string, object> level = Row("level", req.toweridx);
                if (p == null || level == null)
                    return Server.Error(Refused);
                Tower_Response t;
                if (Int(level, "EnterTime") > 0 && p.LevelsWon.TryGetValue(req.toweridx, out t) && t.passnum >= Int(level, "EnterTime"))
                    return Server.Error(Refused);
                if (!Take(Currency(p, ResourceType.ENERGY), (int)Math.Round(Int(level, "ItemNum") * 0.3)))
                    return Server.Error(EnergyShort);
                p.LevelInPlay = req.toweridx;
                p.LastOrders.Clear();
                return Server.Reply(null);
            });
            // A won level's report: the rest of its energy, a pass, the rank; the living heroes' experience, the corps'
            // experience, the level's gold and its drop.
            s.Register(NetProtocol.CP_TOWER_RESULT, (body, session) =>
            {
                Player p = session.Player;
                TowerResult_Request req = Server.Read<TowerResult_Request>(body);
                Dictionary<string, object> level = p == null ? null : Row("level", p.LevelInPlay);
                if (level == null)
                    return Server.Error(Refused);
                p.LevelInPlay = 0;
                ItemData_Response energy = Currency(p, ResourceType.ENERGY);
                Take(energy, Int(level, "ItemNum") - (int)Math.Round(Int(level, "ItemNum") * 0.3));
                int id = Int(level, "ID");
                Tower_Response t;
                if (!p.LevelsWon.TryGetValue(id, out t))
                {
                    t = new Tower_Response();
                    t.toweridx = id;
                    p.LevelsWon[id] = t;
                }
                t.passnum++;
                t.total++;
                t.appraise = Math.Max(t.appraise, req.appraise);

                Tower_Result_Response reply = new Tower_Result_Response();
                foreach (int herotid in req.list)
                {
                    Hero_Response hero = p.Heroes.Find(h => h.herotid == herotid);
                    if (hero == null)
                        continue;
                    AddExp(hero, Int(level, "Exp"));
                    Tower_Hero_Response won = new Tower_Hero_Response();
                    won.herotid = herotid;
                    won.level = hero.herolv;
                    won.exp = hero.exptub;
                    reply.heros.Add(won);
                }
                p.Role.mctub += Int(level, "KingdomExp");
                reply.mclevel = p.Role.mclevel;
                reply.mctub = p.Role.mctub;
                reply.appraise = req.appraise;
                reply.passtime = req.passtime;
                reply.energynum = energy == null ? 0 : energy.itemnum;
                Dictionary<string, object> gold = Find("Item", "Type", 10, "SubType", (int)ResourceType.GOLD);
                if (gold != null && Int(level, "RewardGold") > 0)
                    reply.items.Add(Give(w, p, Int(gold, "ID"), Int(level, "RewardGold")));
                Dictionary<string, object> content = Row("LevelContent", id + 400000);
                if (content != null && Int(content, "ItemDrop1") != 0)
                    reply.items.Add(Give(w, p, Int(content, "ItemDrop1"), 1));
                return Server.Reply(reply);
            });
            s.Register(NetProtocol.CP_KILL_ACTION, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Refused);
                foreach (KillAction kill in Server.Read<KillAction_List>(body).list)
                {
                    int count;
                    session.Player.Kills.TryGetValue(kill.target, out count);
                    session.Player.Kills[kill.target] = count + kill.count;
                }
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_TOWER_ORDER, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Refused);
                session.Player.LastOrders.AddRange(Server.Read<TowerOrder_List>(body).list);
                return Server.Reply(null);
            });
        }

        /// <summary>Experience onto a hero, its level rising by the ActorExp rows (110000000 + level: the experience of a level).</summary>
        static void AddExp(Hero_Response hero, int exp)
        {
            hero.exptub += exp;
            Dictionary<string, object> row;
            while ((row = Row("ActorExp", 110000000 + hero.herolv)) != null && Int(row, "LevelExp") > 0 && hero.exptub >= Int(row, "LevelExp")
                && Row("ActorExp", 110000000 + hero.herolv + 1) != null)
            {
                hero.exptub -= Int(row, "LevelExp");
                hero.herolv++;
            }
        }

        /// <summary>The role's stack of a currency (an item of Type 10 with that SubType), or null.</summary>
        static ItemData_Response Currency(Player p, ResourceType type)
        {
            foreach (ItemData_Response item in p.Items)
            {
                Dictionary<string, object> row = Row("Item", item.templateidx);
                if (row != null && Int(row, "Type") == 10 && Int(row, "SubType") == (int)type)
                    return item;
            }
            return null;
        }

        /// <summary>Takes num from the stack; false (and nothing taken) when it holds fewer. A role with no stack pays nothing.</summary>
        static bool Take(ItemData_Response item, int num)
        {
            if (item == null || num <= 0)
                return true;
            if (item.itemnum < num)
                return false;
            item.itemnum -= num;
            return true;
        }

        /// <summary>Adds num of a template to the bag (onto an unworn stack of it); gives the stack as it now stands.</summary>
        static ItemData_Response Give(World w, Player p, int templateidx, int num)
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

        static SqliteConnection s_Db;

        /// <summary>The shipped config rows (ConfigDB.sql, then Config/*.sql by name), read once into memory.</summary>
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

        static Dictionary<string, object> Row(string table, int id)
        {
            return Find(table, "ID", id);
        }

        /// <summary>The first row of a table whose columns hold the values given (column, value, column, value...).</summary>
        static Dictionary<string, object> Find(string table, params object[] where)
        {
            lock (typeof(Combat))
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

        static int Int(Dictionary<string, object> row, string column)
        {
            object v;
            return row != null && row.TryGetValue(column, out v) && !(v is DBNull) ? Convert.ToInt32(v) : 0;
        }
    }
}
