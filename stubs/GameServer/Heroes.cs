// Stand-in for the game server's answers to the heroes (their equipment, recruit, roster, growth, skills, line-up and class transfer),
// each computed from the request and the role's state in the World.
using System;
using System.Collections.Generic;
using Cmd;
using Net;

namespace GameServer
{
    public partial class World
    {
        /// <summary>The seats of a line-up that are open (Team_Response.bar): all four.</summary>
        public int OpenSeats = 4;

        /// <summary>A hero hired by the role: level 1, quality 1, no star.</summary>
        public Hero_Response AddHero(Player p, int herotid)
        {
            Hero_Response hero = new Hero_Response();
            hero.uid = p.Uid;
            hero.herotid = herotid;
            hero.herolv = 1;
            hero.quality = 1;
            p.Heroes.Add(hero);
            return hero;
        }
    }

    public partial class Player
    {
        /// <summary>The final skills learned and their levels (FinalSkillPanel).</summary>
        public RealSkill_List RealSkills = new RealSkill_List();

        public Hero_Response FindHero(int herotid)
        {
            return Heroes.Find(h => h.herotid == herotid);
        }

        /// <summary>How many of a template the bag holds (gold and stones are items too).</summary>
        public int Owned(int templateidx)
        {
            int n = 0;
            foreach (ItemData_Response i in Items)
            {
                if (i.templateidx == templateidx)
                    n += i.itemnum;
            }
            return n;
        }

        /// <summary>Takes a config row's three costs (columns <paramref name="item"/> and <paramref name="num"/> 1 to 3); false
        /// (nothing taken) if the bag holds fewer of one.</summary>
        public bool SpendRow(Dictionary<string, object> row, string item, string num)
        {
            for (int i = 1; i <= 3; i++)
            {
                if (Owned(Config.Int(row, item + i)) < Config.Int(row, num + i))
                    return false;
            }
            for (int i = 1; i <= 3; i++)
                Spend(Config.Int(row, item + i), Config.Int(row, num + i));
            return true;
        }

        /// <summary>Takes <paramref name="num"/> of a template from the bag's stacks; false (nothing taken) if it holds fewer.</summary>
        public bool Spend(int templateidx, int num)
        {
            if (Owned(templateidx) < num)
                return false;
            foreach (ItemData_Response i in Items.ToArray())
            {
                if (i.templateidx != templateidx)
                    continue;
                int taken = Math.Min(num, i.itemnum);
                Take(i, taken);
                num -= taken;
            }
            return true;
        }
    }

    public static class Heroes
    {
        /// <summary>A line-up refused: a seat holds a hero not owned or twice, or no seat is taken (NetErrorCode).</summary>
        public const ushort TeamInvalid = 1;
        /// <summary>A request the role's state does not allow (too little, not owned, too high a level).</summary>
        public const ushort Refused = 2;
        /// <summary>Too little of an evolve's materials (EquipEvolutionLogic checks it).</summary>
        public const ushort NotEnough = 1083;
        /// <summary>CP_HERO_ITEMS for a hero that wears nothing (CP_HERO_ITEMS_Handler takes it as its empty list).</summary>
        public const ushort NoItems = 1089;
        public const int ReformStone = 120606007;
        /// <summary>The EquipValue columns of a random attribute's range, by its type (AllAttributeType: attack, defense, life).</summary>
        static readonly Random Dice = new Random();
        static readonly Dictionary<int, string> MagicRange = new Dictionary<int, string> { { 3, "Attack" }, { 4, "Defense" }, { 5, "HP" } };
        public const int StrengthenStone = 120606021;

        /// <summary>
        /// The stones and gold that strengthening an item to <paramref name="level"/> takes: the Setting1 rows
        /// EquitStrengthen1-8 of the shipped config, as EquipStrengthenLogic counts them.
        /// </summary>
        public static int StrengthenStones(int level)
        {
            return (100 + level * 10 + Math.Max(level - 25, 0) * 20 + Math.Max(level - 50, 0) * 40) / 100;
        }

        /// <summary>The hero shop (HeroShop rows of the shipped config): shop id -> hero, the item it costs and how many,
        /// and whether it is locked until unlocked (GameEventID != 0).</summary>
        public static readonly Dictionary<int, int[]> Shop = new Dictionary<int, int[]>
        {
            { 1, new[] { 100100001, 4001, 10, 0 } },
            { 2, new[] { 100100002, 4001, 10, 1 } },
        };
        /// <summary>The hero cards (item type 7, subtype 15; HeroReword id + 319493000) -> their hero.</summary>
        public static readonly Dictionary<int, int> Cards = new Dictionary<int, int> { { 6001, 100100001 }, { 6002, 100100002 } };
        /// <summary>A hero's fragments (Actor.ExchangeItemID) -> the hero and how many hire it (HeroExchange).</summary>
        public static readonly Dictionary<int, int[]> Fragments = new Dictionary<int, int[]>
        {
            { 4001, new[] { 100100001, 10 } },
            { 4002, new[] { 100100002, 10 } },
        };

        /// <summary>The gold that raising a talent from <paramref name="level"/> takes: Depletion + level * DepGrow1 (then
        /// DepGrow2, DepGrow3 past 25 and 50) of the shipped TalentSkill rows (100, 10, 0, 0), as RoleSkillInforLogic counts.</summary>
        public static int TalentGold(int level)
        {
            return 100 + Math.Min(level, 24) * 10;
        }

        /// <summary>The quality that opens the shipped talents (TalentSkill.AdvancedNewID): an opened talent starts at level 1.</summary>
        public const int TalentOpenQuality = 1;

        /// <summary>
        /// The hero's talent record (tid_n/lev_n) of a talent and its level, taking a free one the first time (level 1 once
        /// the quality opened it, as RoleData.SetQuality counts); null if all four are other talents.
        /// </summary>
        static int[] TalentOf(Hero_Response h, int tid)
        {
            int[] tids = { h.tid_1, h.tid_2, h.tid_3, h.tid_4 };
            int[] levs = { h.lev_1, h.lev_2, h.lev_3, h.lev_4 };
            int slot = Array.IndexOf(tids, tid);
            if (slot >= 0)
                return new[] { slot, levs[slot] };
            slot = Array.IndexOf(tids, 0);
            return slot < 0 ? null : new[] { slot, h.quality >= TalentOpenQuality ? 1 : 0 };
        }

        static void SetTalent(Hero_Response h, int slot, int tid, int lev)
        {
            switch (slot)
            {
                case 0: h.tid_1 = tid; h.lev_1 = lev; break;
                case 1: h.tid_2 = tid; h.lev_2 = lev; break;
                case 2: h.tid_3 = tid; h.lev_3 = lev; break;
                default: h.tid_4 = tid; h.lev_4 = lev; break;
            }
        }

        /// <summary>The class changes (Actor rows of the shipped config): hero -> the level it needs, the class it may
        /// become (ClassChange1) and the book that takes (ClassChangeItem1).</summary>
        public static readonly Dictionary<int, int[]> Classes = new Dictionary<int, int[]>
        {
            { 100100002, new[] { 60, 100100005, 6101 } },
        };
        /// <summary>A class's four talents (TalentSkill rows of its ActorSkill row), sent with the changed hero.</summary>
        public static readonly Dictionary<int, int[]> ClassTalents = new Dictionary<int, int[]> { { 100100005, new[] { 1, 2, 3, 4 } } };

        /// <summary>The weapons (item type 1) of the shipped config, which a hero takes off before it changes class.</summary>
        public static readonly List<int> WeaponTids = new List<int> { 1001 };

        public static int StrengthenGold(int level)
        {
            return 1 + level * 1 + Math.Max(level - 25, 0) * 2 + Math.Max(level - 50, 0) * 4;
        }

        public static void Register(Server s)
        {
            World w = s.World;
            // The line-up of the type asked for, with the seats open (it also ends the login chain).
            s.Register(NetProtocol.CP_GET_TEAM, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                GetTeam_Request req = Server.Read<GetTeam_Request>(body);
                Team_Response team;
                session.Player.Teams.TryGetValue(req.type, out team);
                team = team ?? new Team_Response();
                team.type = req.type;
                team.bar = w.OpenSeats;
                return Server.Reply(team);
            });
            // A line-up saved as EditRoleQueue's slots send it (HeroAvatarSlot.sendHeroQueueToSrv).
            s.Register(NetProtocol.CP_SET_TEAM, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                Team_Response team = Server.Read<Team_Response>(body);
                List<int> seats = new List<int>();
                foreach (int hero in new[] { team.sit_1, team.sit_2, team.sit_3, team.sit_4 })
                {
                    if (hero == 0)
                        continue;
                    if (p.FindHero(hero) == null || seats.Contains(hero))
                        return Server.Error(TeamInvalid);
                    seats.Add(hero);
                }
                // A mode's line-up (expedition, trial ground) may be emptied in its editor; the main one keeps a hero.
                if (seats.Count == 0 && team.type == TeamType.TEAM_TYPE_NORMAL)
                    return Server.Error(TeamInvalid);
                Team_Response saved = new Team_Response();
                saved.sit_1 = seats.Count > 0 ? seats[0] : 0;
                saved.sit_2 = seats.Count > 1 ? seats[1] : 0;
                saved.sit_3 = seats.Count > 2 ? seats[2] : 0;
                saved.sit_4 = seats.Count > 3 ? seats[3] : 0;
                saved.type = team.type;
                p.Teams[team.type] = saved;
                return Server.Reply(null);
            });
            // Equipment: an item worn or taken off (RoleEquipmentUiScript): onitem goes on the hero, downitem back to the bag.
            s.Register(NetProtocol.CP_WEAR_EQUIP, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                WearItem_Request req = Server.Read<WearItem_Request>(body);
                ItemData_Response on = p.Item(req.onitem);
                ItemData_Response down = p.Item(req.downitem);
                if (p.FindHero(req.heroidx) == null || (req.onitem != 0 && (on == null || on.herotid != 0))
                    || (req.downitem != 0 && (down == null || down.herotid != req.heroidx)))
                    return Server.Error(Refused);
                if (on != null)
                    on.herotid = req.heroidx;
                if (down != null)
                    down.herotid = 0;
                return Server.Reply(null);
            });
            // Equipment: one strengthening of an item (EquipStrengthenLogic), below its wearer's level, for stones and gold.
            s.Register(NetProtocol.CP_INTENSIFY_ITEM, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                ItemData_Response item = p.Item(Server.Read<ItemIdx_Request>(body).itemidx);
                Hero_Response wearer = item == null ? null : p.FindHero(item.herotid);
                int level = item == null ? 0 : item.level + 1;
                if (wearer == null || item.level >= wearer.herolv || p.Owned(StrengthenStone) < StrengthenStones(level)
                    || p.Owned(w.GoldTid) < StrengthenGold(level))
                    return Server.Error(Refused);
                p.Spend(StrengthenStone, StrengthenStones(level));
                p.Spend(w.GoldTid, StrengthenGold(level));
                item.level = level;
                return Server.Reply(null);
            });
            // Equipment: strengthening to the top (EquipStrengthenLogic's EquipUpToTopBtn): level after level, up to the wearer's
            // level, while the stones and gold pay for the next; the reply is the piece at its new level, from which the
            // client counts and takes the same costs.
            s.Register(NetProtocol.CP_INTFULL_ITEM, (body, session) =>
            {
                Player p = session.Player;
                ItemData_Response item = p == null ? null : p.Item(Server.Read<ItemIdx_Request>(body).itemidx);
                Hero_Response wearer = item == null ? null : p.FindHero(item.herotid);
                if (wearer == null)
                    return Server.Error(Refused);
                int level = item.level, stones = 0, gold = 0;
                while (level < wearer.herolv && p.Owned(StrengthenStone) >= stones + StrengthenStones(level + 1)
                    && p.Owned(w.GoldTid) >= gold + StrengthenGold(level + 1))
                {
                    level++;
                    stones += StrengthenStones(level);
                    gold += StrengthenGold(level);
                }
                if (level == item.level)
                    return Server.Error(Refused);
                p.Spend(StrengthenStone, stones);
                p.Spend(w.GoldTid, gold);
                item.level = level;
                return Server.Reply(item);
            });
            // Equipment: a piece evolved (EquipEvolutionLogic) into its EquitEvolve row's next piece for the row's three costs, keeping
            // its wearer and strengthening; 1083 (too little) makes the tab show what is missing.
            s.Register(NetProtocol.CP_EVOLVE_ITEM, (body, session) =>
            {
                Player p = session.Player;
                ItemData_Response item = p == null ? null : p.Item(Server.Read<EquipEvolve_Request>(body).itemidx);
                Dictionary<string, object> row = item == null ? null : Config.Find("EquitEvolve", "EvolveBeforeItemID", item.templateidx);
                if (row == null)
                    return Server.Error(Refused);
                if (!p.SpendRow(row, "EvolveItemID", "EvolveItemNum"))
                    return Server.Error(NotEnough);
                p.Items.Remove(item);
                ItemData_Response evolved = w.AddItem(p, Config.Int(row, "EvolveAfterItemID"), 1, item.herotid);
                evolved.level = item.level;
                return Server.Reply(evolved);
            });
            // Equipment: a piece's random attributes rerolled (EquipReformLogic), the locked ones kept: type 1 rolls each value anew
            // in its EquipValue range for reform stones, type 2 raises it within the range for gold; the price is the
            // quality's Xilian (XilianValue) setting for each locked attribute and one more.
            s.Register(NetProtocol.CP_EQUIP_WASH, (body, session) =>
            {
                Player p = session.Player;
                EquipWash_Request req = Server.Read<EquipWash_Request>(body);
                ItemData_Response item = p == null ? null : p.Item(req.itemidx);
                Dictionary<string, object> range = item == null ? null
                    : Config.Find("EquipValue", "k", Items.Config("Item", "ID", item.templateidx, "RandomMagicValue"));
                if (range == null || req.locks.Count >= item.list.Count)
                    return Server.Error(Refused);
                string price = (req.type == 1 ? "Xilian" : "XilianValue") + (Items.Config("Item", "ID", item.templateidx, "Quality") - 1);
                if (!p.Spend(req.type == 1 ? ReformStone : w.GoldTid, (req.locks.Count + 1) * Config.Int(Config.Setting1(price), "Value")))
                    return Server.Error(Refused);
                foreach (Eqiup_MagicValue magic in item.list)
                {
                    string name = MagicRange.ContainsKey(magic.type) ? MagicRange[magic.type] : null;
                    if (name == null || req.locks.Contains(magic.type))
                        continue;
                    int max = Config.Int(range, name + "Max");
                    magic.value = Dice.Next(req.type == 1 ? Config.Int(range, name + "Min") : Math.Min(magic.value, max), max + 1);
                }
                return Server.Reply(item);
            });
            // The hero shop's unlocked entries, synced when one unlocks (HeroShopMG; the menu loads them).
            s.Register(NetProtocol.CP_SYNC_HEROLOCK, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                session.Player.HeroLock = Server.Read<HeroLock_Data>(body);
                return Server.Reply(null);
            });
            // Hero recruit: a hire from the hero shop (its id: unlocked, paid in its item) or by a hero card in the bag (its item id).
            s.Register(NetProtocol.CP_HIRE_HERO, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<CreateHero_Request>(body).templateidx;
                int[] entry;
                int hero;
                if (Cards.TryGetValue(id, out hero))
                {
                    if (p.FindHero(hero) != null || !p.Spend(id, 1))
                        return Server.Error(Refused);
                }
                else if (Shop.TryGetValue(id, out entry))
                {
                    hero = entry[0];
                    bool unlocked = entry[3] == 0 || Array.IndexOf((p.HeroLock.herolock ?? string.Empty).Split(','), id.ToString()) >= 0;
                    if (p.FindHero(hero) != null || !unlocked || !p.Spend(entry[1], entry[2]))
                        return Server.Error(Refused);
                }
                else
                    return Server.Error(Refused);
                return Server.Reply(w.AddHero(p, hero));
            });
            // Hero roster: a hero hired for its fragments (HeroItemSlot, the fragment's id).
            s.Register(NetProtocol.CP_HIREHERO_FRAG, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                int[] entry;
                int fragment = Server.Read<CreateHero_Request>(body).templateidx;
                if (!Fragments.TryGetValue(fragment, out entry) || p.FindHero(entry[0]) != null || !p.Spend(fragment, entry[1]))
                    return Server.Error(Refused);
                return Server.Reply(w.AddHero(p, entry[0]));
            });
            // The equipment a role's hero wears (the role's own after a hire, or another's); nothing worn is answered as its code.
            s.Register(NetProtocol.CP_HERO_ITEMS, (body, session) =>
            {
                HeroIdx_Request req = Server.Read<HeroIdx_Request>(body);
                Player p = w.RoleOf(req.uid);
                if (session.Player == null || p == null)
                    return Server.Error(LoginChain.Failed);
                ItemList_Response worn = new ItemList_Response();
                worn.list.AddRange(p.Items.FindAll(i => i.herotid == req.herotid));
                return worn.list.Count == 0 ? Server.Error(NoItems) : Server.Reply(worn);
            });
            // Hero skills: a talent raised one level (RoleSkillInforLogic, CP_UPDATE_TALENT), or as far as its hero's level and the gold
            // allow (CP_UPFULL_TALENT, the level reached in the reply), below its hero's level, for gold.
            foreach (NetProtocol cmd in new[] { NetProtocol.CP_UPDATE_TALENT, NetProtocol.CP_UPFULL_TALENT })
            {
                bool full = cmd == NetProtocol.CP_UPFULL_TALENT;
                s.Register(cmd, (body, session) =>
                {
                    Player p = session.Player;
                    if (p == null)
                        return Server.Error(LoginChain.Failed);
                    HeroTalentUp_Request req = Server.Read<HeroTalentUp_Request>(body);
                    Hero_Response hero = p.FindHero(req.herotid);
                    int[] talent = hero == null || req.tid <= 0 ? null : TalentOf(hero, req.tid);
                    if (talent == null || talent[1] >= hero.herolv || p.Owned(w.GoldTid) < TalentGold(talent[1]))
                        return Server.Error(Refused);
                    int lev = talent[1];
                    while (lev < hero.herolv && (full || lev == talent[1]) && p.Spend(w.GoldTid, TalentGold(lev)))
                        lev++;
                    SetTalent(hero, talent[0], req.tid, lev);
                    if (!full)
                        return Server.Reply(null);
                    HeroTalentUp_Response reached = new HeroTalentUp_Response();
                    reached.lev = lev;
                    return Server.Reply(reached);
                });
            }
            // Hero growth: a hero's next star (RoleEvolvePanelLogic: the ActorAdvanced row of its star), for the row's items.
            s.Register(NetProtocol.CP_HERO_ADVANCE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                HeroAdvance_Request req = Server.Read<HeroAdvance_Request>(body);
                Hero_Response hero = p.FindHero(req.herotid);
                // The row's id ends in the star it starts from (100800000 + hero * 100 + star).
                Dictionary<string, object> star = Config.Row("ActorAdvanced", req.templateidx);
                if (hero == null || star == null || Config.Int(star, "ActorResource") != hero.herotid || req.templateidx % 100 != hero.advlv
                    || hero.herolv < Config.Int(star, "ActorLevelLimit") || !p.Spend(Config.Int(star, "AdvancedNeedItem1"), Config.Int(star, "AdvancedItemNum1")))
                    return Server.Error(Refused);
                hero.advlv++;
                return Server.Reply(hero);
            });
            // Hero skills: every final skill (UpanishadMainSkill rows) at the level the role learned it to, 0 if not (FinalSkillPanel
            // loads them as it opens).
            s.Register(NetProtocol.CP_LOAD_REALSKILL, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                RealSkill_List all = new RealSkill_List();
                foreach (Dictionary<string, object> row in Config.Table("UpanishadMainSkill"))
                {
                    RealSkill_Data learned = session.Player.RealSkills.list.Find(r => r.skill_id == Config.Int(row, "ID"));
                    all.list.Add(learned ?? new RealSkill_Data { skill_id = Config.Int(row, "ID") });
                }
                return Server.Reply(all);
            });
            // Hero skills: a final skill (UpanishadMainSkill row) raised a level below its MaxLevel, from its corps level, for the costs
            // of its UpanishadSkill row at that level ((id - 140900000) * 100 + 140900000 + level, as the panel counts).
            s.Register(NetProtocol.CP_UPGRATE_REALSKILL, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int id = Server.Read<TemplateIdx_Request>(body).templateidx;
                Dictionary<string, object> main = Config.Row("UpanishadMainSkill", id);
                RealSkill_Data skill = p.RealSkills.list.Find(r => r.skill_id == id) ?? new RealSkill_Data { skill_id = id };
                Dictionary<string, object> cost = Config.Row("UpanishadSkill", (id - 140900000) * 100 + 140900000 + skill.skill_lv);
                if (main == null || cost == null || skill.skill_lv >= Config.Int(main, "MaxLevel") || p.Role.mclevel < Config.Int(main, "MercenaryLevel")
                    || p.Owned(Config.Int(cost, "CostItem1")) < Config.Int(cost, "CostNum1") || p.Owned(Config.Int(cost, "CostItem2")) < Config.Int(cost, "CostNum2"))
                    return Server.Error(Refused);
                p.Spend(Config.Int(cost, "CostItem1"), Config.Int(cost, "CostNum1"));
                p.Spend(Config.Int(cost, "CostItem2"), Config.Int(cost, "CostNum2"));
                if (skill.skill_lv++ == 0)
                    p.RealSkills.list.Add(skill);
                return Server.Reply(skill);
            });
            // Hero skills: a learned final skill becomes the role's (its skillidx and skilllv at login); the client reads its own request.
            s.Register(NetProtocol.CP_EQUIPMENT_REALSKILL, (body, session) =>
            {
                Player p = session.Player;
                int id = Server.Read<TemplateIdx_Request>(body).templateidx;
                RealSkill_Data skill = p == null || p.Role == null ? null : p.RealSkills.list.Find(r => r.skill_id == id);
                if (skill == null)
                    return Server.Error(Refused);
                p.Role.skillidx = skill.skill_id;
                p.Role.skilllv = skill.skill_lv;
                return Server.Reply(null);
            });
            // Hero growth: a hero's next quality (HeroQualityLogic: the AdvancedNew row of its quality and the row's NextID), from the
            // row's hero level, for the row's items.
            s.Register(NetProtocol.CP_HERO_QUALADV, (body, session) =>
            {
                Player p = session.Player;
                Hero_Response hero = p == null ? null : p.FindHero(Server.Read<HeroQualAdv_Request>(body).herotid);
                Dictionary<string, object> row = hero == null ? null : Config.Row("AdvancedNew", hero.quality);
                if (row == null || Config.Int(row, "NextID") == 0 || hero.herolv < Config.Int(row, "NeedHerolevel")
                    || !p.SpendRow(row, "NeedItem", "NeedItemNum"))
                    return Server.Error(Refused);
                hero.quality = Config.Int(row, "NextID");
                return Server.Reply(hero);
            });
            // Class transfer: a hero at its top level changes class (TransferDetailLogic) for its class book, its weapon taken off; it
            // keeps its level, talents and seats under the new class's id.
            s.Register(NetProtocol.CP_HERO_CHANGE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                HeroChange_Request req = Server.Read<HeroChange_Request>(body);
                Hero_Response hero = p.FindHero(req.herotid);
                int[] change;
                if (hero == null || !Classes.TryGetValue(hero.herotid, out change) || change[1] != req.changeidx || hero.herolv < change[0]
                    || p.FindHero(req.changeidx) != null || p.Items.Exists(i => i.herotid == hero.herotid && WeaponTids.Contains(i.templateidx))
                    || !p.Spend(change[2], 1))
                    return Server.Error(Refused);
                foreach (ItemData_Response worn in p.Items.FindAll(i => i.herotid == hero.herotid))
                    worn.herotid = req.changeidx;
                foreach (Team_Response team in p.Teams.Values)
                {
                    if (team.sit_1 == hero.herotid) team.sit_1 = req.changeidx;
                    if (team.sit_2 == hero.herotid) team.sit_2 = req.changeidx;
                    if (team.sit_3 == hero.herotid) team.sit_3 = req.changeidx;
                    if (team.sit_4 == hero.herotid) team.sit_4 = req.changeidx;
                }
                hero.herotid = req.changeidx;
                foreach (int tid in ClassTalents[req.changeidx])
                {
                    int[] talent = TalentOf(hero, tid);
                    SetTalent(hero, talent[0], tid, talent[1]);
                }
                return Server.Reply(hero);
            });
            // The heroes' fighting values sent before a battle (EditRoleQueue.CommitHeroAttribute): the role's fighting
            // capacity (the rank board's) is their sum, each hero's values weighed as RoleData weighs them (hp 0.2,
            // attack 4, defence 1, dodge 5).
            s.Register(NetProtocol.CP_FTCAP_HEROS, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int capacity = 0;
                foreach (HeroFtCapData hero in Server.Read<HeroFtCapList>(body).list)
                    capacity += (int)(hero.hp * 0.2f + hero.attack * 4f + hero.defense + hero.dodge * 5f);
                p.Role.ftcapacity = capacity;
                return Server.Reply(null);
            });
            // The role's fighting capacity as the menu reckons it once it changed (MainSceneUiScript.CommitFightingCapacityToSrv):
            // kept as the one that the rank board and the role info give.
            s.Register(NetProtocol.CP_SYNC_FTCAP, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                p.Role.ftcapacity = Server.Read<FtCap_Request>(body).ftcap;
                return Server.Reply(null);
            });
        }
    }
}
