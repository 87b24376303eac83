// Stand-in for the game server's answers to the combat reports and level commands (C1-C6, F37),
// each computed from the request and the role's state in the World, with the costs and rewards of the shipped config rows.
using System;
using System.Collections.Generic;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The level entered and not yet reported (0: none).</summary>
        public int LevelInPlay;
        /// <summary>The orders of the last level played, as the anti-cheat report gives them.</summary>
        public List<TowerOrder> LastOrders = new List<TowerOrder>();
    }

    public static class Combat
    {
        /// <summary>Not allowed: no such level, no level in play, no tries left.</summary>
        public const ushort Refused = 1;
        /// <summary>The tokens a hero's revive in a level costs (the price its revive card shows).</summary>
        public const int ReviveCost = 10;

        public static void Register(Server s)
        {
            World w = s.World;
            // A won level's report: the rest of its energy, a pass, the rank; the living heroes' experience, the corps'
            // experience, the level's gold and its drop.
            s.Register(NetProtocol.CP_TOWER_RESULT, (body, session) =>
            {
                Player p = session.Player;
                TowerResult_Request req = Server.Read<TowerResult_Request>(body);
                if (p != null && req.expedition_result != null)
                {
                    Tower_Result_Response node = LevelModes.ExpeditionResult(w, p, req);
                    return node == null ? Server.Error(Refused) : Server.Reply(node);
                }
                Dictionary<string, object> level = p == null ? null : Config.Row("level", p.LevelInPlay);
                if (level == null)
                    return Server.Error(Refused);
                p.LevelInPlay = 0;
                ItemData_Response energy = Currency(p, ResourceType.ENERGY);
                Take(energy, Config.Int(level, "ItemNum") - (int)Math.Round(Config.Int(level, "ItemNum") * 0.3));
                int id = Config.Int(level, "ID");
                Tower_Response t = LevelModes.Tower(p, id);
                t.passnum++;
                t.total++;
                t.appraise = Math.Max(t.appraise, req.appraise);

                Tower_Result_Response reply = new Tower_Result_Response();
                AddCorpsExp(p, Config.Int(level, "KingdomExp"));
                foreach (int herotid in req.list)
                {
                    Hero_Response hero = p.Heroes.Find(h => h.herotid == herotid);
                    if (hero != null)
                        reply.heros.Add(HeroExp(p, hero, Config.Int(level, "Exp")));
                }
                reply.mclevel = p.Role.mclevel;
                reply.mctub = p.Role.mctub;
                reply.appraise = req.appraise;
                reply.passtime = req.passtime;
                reply.energynum = energy == null ? 0 : energy.itemnum;
                Dictionary<string, object> gold = Config.Find("Item", "Type", 10, "SubType", (int)ResourceType.GOLD);
                if (gold != null && Config.Int(level, "RewardGold") > 0)
                    reply.items.Add(w.Give(p, Config.Int(gold, "ID"), Config.Int(level, "RewardGold")));
                Dictionary<string, object> content = Config.Row("LevelContent", id + 400000);
                if (content != null && Config.Int(content, "ItemDrop1") != 0)
                    reply.items.Add(w.Give(p, Config.Int(content, "ItemDrop1"), 1));
                return Server.Reply(reply);
            });
            s.Register(NetProtocol.CP_KILL_ACTION, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Refused);
                // The monsters killed, counted where the achievements' counters are loaded from (CP_LOAD_ACHIEVEDETAIL).
                foreach (KillAction kill in Server.Read<KillAction_List>(body).list)
                    session.Player.Achieve.monsternum += kill.count;
                return Server.Reply(null);
            });
            // A dead hero revived from its card in a level: its price in tokens.
            s.Register(NetProtocol.CP_TOWER_RELIVE, (body, session) =>
            {
                ItemData_Response tokens = session.Player == null ? null : Currency(session.Player, ResourceType.TOKEN);
                if (tokens == null || !Take(tokens, ReviveCost))
                    return Server.Error(Refused);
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

        /// <summary>A level's experience onto a hero of the role (up to the corps level and the HeroLevel setting), as the
        /// level's result tells it.</summary>
        internal static Tower_Hero_Response HeroExp(Player p, Hero_Response hero, int exp)
        {
            AddExp(hero, exp, p.Role.mclevel + Config.Int(Config.Setting1("HeroLevel"), "Value"));
            Tower_Hero_Response won = new Tower_Hero_Response();
            won.herotid = hero.herotid;
            won.level = hero.herolv;
            won.exp = hero.exptub;
            return won;
        }

        /// <summary>Experience onto a hero, its level rising by the ActorExp rows (110000000 + level: the experience of a level)
        /// up to <paramref name="top"/> (the corps level and the HeroLevel setting), where the rest stays.</summary>
        static void AddExp(Hero_Response hero, int exp, int top)
        {
            hero.exptub += exp;
            Dictionary<string, object> row;
            while ((row = Config.Row("ActorExp", 110000000 + hero.herolv)) != null && Config.Int(row, "LevelExp") > 0 && hero.exptub >= Config.Int(row, "LevelExp")
                && Config.Row("ActorExp", 110000000 + hero.herolv + 1) != null && hero.herolv < top)
            {
                hero.exptub -= Config.Int(row, "LevelExp");
                hero.herolv++;
            }
        }

        /// <summary>Experience onto the corps, its level rising by the MercenaryExp rows (by Level: the experience of that level) up
        /// to the last row's level, where the rest stays.</summary>
        internal static void AddCorpsExp(Player p, int exp)
        {
            p.Role.mctub += exp;
            Dictionary<string, object> row;
            while ((row = Config.Find("MercenaryExp", "Level", p.Role.mclevel)) != null && Config.Int(row, "LevelExp") > 0 && p.Role.mctub >= Config.Int(row, "LevelExp")
                && Config.Find("MercenaryExp", "Level", p.Role.mclevel + 1) != null)
            {
                p.Role.mctub -= Config.Int(row, "LevelExp");
                p.Role.mclevel++;
            }
        }

        /// <summary>The role's stack of a currency (an item of Type 10 with that SubType), or null.</summary>
        static ItemData_Response Currency(Player p, ResourceType type)
        {
            foreach (ItemData_Response item in p.Items)
            {
                Dictionary<string, object> row = Config.Row("Item", item.templateidx);
                if (row != null && Config.Int(row, "Type") == 10 && Config.Int(row, "SubType") == (int)type)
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
    }
}
