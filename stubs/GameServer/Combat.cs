// Stand-in for the game server's answers to the combat reports and level commands (the battles and the first battle),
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
    }

    public static class Combat
    {
        /// <summary>Not allowed: no such level, no level in play, no tries left, too little energy or tokens.</summary>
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
                ItemData_Response energy = LevelModes.Currency(p, ResourceType.ENERGY);
                if (!p.Take(energy, Config.Int(level, "ItemNum") - (int)Math.Round(Config.Int(level, "ItemNum") * 0.3)))
                    return Server.Error(Refused);
                p.LevelInPlay = 0;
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
                if (Config.Int(level, "RewardGold") > 0)
                    reply.items.Add(w.Give(p, w.GoldTid, Config.Int(level, "RewardGold")));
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
                Player p = session.Player;
                if (p == null || !p.Take(LevelModes.Currency(p, ResourceType.TOKEN), ReviveCost))
                    return Server.Error(Refused);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_TOWER_ORDER, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Refused);
                return Server.Reply(null);
            });
        }

        /// <summary>A level's experience onto a hero of the role (up to the corps level and the HeroLevel setting), as the
        /// level's result tells it.</summary>
        internal static Tower_Hero_Response HeroExp(Player p, Hero_Response hero, int exp)
        {
            AddExp(p, hero, exp);
            Tower_Hero_Response won = new Tower_Hero_Response();
            won.herotid = hero.herotid;
            won.level = hero.herolv;
            won.exp = hero.exptub;
            return won;
        }

        /// <summary>Experience onto a hero, its level rising by the ActorExp rows (110000000 + level: the experience of a level)
        /// up to the last row and the corps level and the HeroLevel setting, where the rest stays; false (nothing given) when the
        /// hero is at that top with its level's experience full.</summary>
        internal static bool AddExp(Player p, Hero_Response hero, int exp)
        {
            int top = p.Role.mclevel + Config.Int(Config.Setting1("HeroLevel"), "Value");
            Func<int> need = () => Config.Int(Config.Row("ActorExp", 110000000 + hero.herolv), "LevelExp");
            if (hero.herolv >= top && hero.exptub >= Math.Max(1, need()))
                return false;
            hero.exptub += exp;
            while (need() > 0 && hero.exptub >= need() && Config.Row("ActorExp", 110000000 + hero.herolv + 1) != null && hero.herolv < top)
            {
                hero.exptub -= need();
                hero.herolv++;
            }
            return true;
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
    }
}
