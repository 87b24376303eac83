// Stand-in for the game server's answers to the profile, bag, forge, jewels, shops and mine,
// each computed from the request and the role's state in the World. The server reads the same config data as the
// client (the SQL beside the code, run into an in-memory database): prices, sell values, recipes.
using System;
using System.Collections.Generic;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The bag's record of a stack or piece by its itemidx (null: none).</summary>
        public ItemData_Response Item(int itemidx)
        {
            return Items.Find(i => i.itemidx == itemidx);
        }

        /// <summary>The unworn stack of a template (null: none).</summary>
        public ItemData_Response Stack(int templateidx)
        {
            return Items.Find(i => i.templateidx == templateidx && i.herotid == 0);
        }

        /// <summary>How many of a template the role holds unworn.</summary>
        public int Count(int templateidx)
        {
            ItemData_Response stack = Stack(templateidx);
            return stack == null ? 0 : stack.itemnum;
        }

        /// <summary>Takes <paramref name="num"/> from a record of the bag; false (nothing taken) when a price is asked and the
        /// record is missing or holds fewer. An emptied record leaves the bag, but a currency's stack (Item type 10) stays at 0,
        /// as a new role's do.</summary>
        public bool Take(ItemData_Response item, int num)
        {
            if (num <= 0)
                return true;
            if (item == null || item.itemnum < num)
                return false;
            item.itemnum -= num;
            if (item.itemnum == 0 && Config.Int(Config.Row("Item", item.templateidx), "Type") != 10)
                Items.Remove(item);
            return true;
        }
    }

    public partial class Player
    {
        /// <summary>The mystery store's stock and when it was last rolled (autoupts).</summary>
        public MshopData Mshop = new MshopData();

        /// <summary>The mine: its progress towards the award and the times of the last free digs.</summary>
        public Mine_Response Mine = new Mine_Response();
    }

    public partial class World
    {
        readonly Random m_Dice = new Random();

        /// <summary>A throw of the dice: 0 to <paramref name="sides"/> - 1.</summary>
        public int Dice(int sides)
        {
            return m_Dice.Next(sides);
        }

        /// <summary>
        /// What an ItemDrop row drops once: each of its ten items at its rate in a hundred, DropNum to DropNumMax of it,
        /// added to the bag and to <paramref name="found"/>.
        /// </summary>
        public void Drop(Player p, int drop, ItemList_Response found)
        {
            for (int i = 1; i <= 10; i++)
            {
                int item = Items.Config("ItemDrop", "ID", drop, "ItemID" + i);
                if (item == 0 || m_Dice.Next(100) >= Items.Config("ItemDrop", "ID", drop, "DropRate" + i))
                    continue;
                int num = Items.Config("ItemDrop", "ID", drop, "DropNum" + i);
                num += m_Dice.Next(Math.Max(0, Items.Config("ItemDrop", "ID", drop, "DropNumMax" + i) - num) + 1);
                ItemData_Response given = Give(p, item, num);
                ItemData_Response same = found.list.Find(f => f.itemidx == given.itemidx);
                if (same != null)
                    same.itemnum += num;
                else
                    found.list.Add(given);
            }
        }

        /// <summary>
        /// Adds <paramref name="num"/> of a template to the bag: onto its stack when the item stacks (Overlay 1), else as a
        /// new piece. Gives the record as the client takes it (PlayDataControllerMG.AddItemWithSrv): the stack's itemidx
        /// with the count added.
        /// </summary>
        public ItemData_Response Give(Player p, int templateidx, int num)
        {
            ItemData_Response stack = p.Stack(templateidx);
            if (stack != null && Items.Config("Item", "ID", templateidx, "Overlay") == 1)
                stack.itemnum += num;
            else
                stack = AddItem(p, templateidx, num, 0);
            ItemData_Response added = new ItemData_Response();
            added.itemidx = stack.itemidx;
            added.templateidx = templateidx;
            added.itemnum = num;
            added.uid = p.Uid;
            return added;
        }

        /// <summary>Changes a currency (GoldTid, TokenTid), its record made at need.</summary>
        public void Pay(Player p, int currency, int change)
        {
            ItemData_Response stack = p.Stack(currency) ?? AddItem(p, currency, 0, 0);
            stack.itemnum += change;
        }
    }

    public static class Items
    {
        /// <summary>A rename to a name another role has; the client's CP_ROLE_RENAME_Handler shows its message for 1053.</summary>
        public const ushort NameTaken = 1053;
        /// <summary>A dig that found nothing; CP_EXTRACT_MINE_Handler shows its message for 1137.</summary>
        public const ushort EmptyMine = 1137;
        /// <summary>The digs' progress that the mine's award takes (AbyssMineLogic's MaxDigElementNum).</summary>
        public const int MineAward = 900;

        /// <summary>A number of a config row (0: no such row), as the client's tables read it.</summary>
        public static int Config(string table, string keyColumn, object key, string column)
        {
            return GameServer.Config.Int("SELECT \"" + column + "\" FROM \"" + table + "\" WHERE \"" + keyColumn + "\" = $0", key);
        }

        /// <summary>
        /// What a price in this currency is paid from, as StoreLogic counts it: gold, token and the item currencies from
        /// their stacks, any other currency (its slot 0) from the arcade score.
        /// </summary>
        static int Purse(World w, Player p, int currency, int change)
        {
            if (currency == w.GoldTid || currency == w.TokenTid || currency == 120606005 || currency == 120606006 || currency == 120603004)
            {
                w.Pay(p, currency, change);
                return p.Count(currency);
            }
            p.Arcade.score += change;
            return p.Arcade.score;
        }

        /// <summary>What hole <paramref name="hole"/> (from 1) of a piece holds: 0 empty, else the gem's template.</summary>
        static int Hole(ItemData_Response equip, int hole)
        {
            return hole == 1 ? equip.hole_1 : hole == 2 ? equip.hole_2 : equip.hole_3;
        }

        static void SetHole(ItemData_Response equip, int hole, int gem)
        {
            if (hole == 1)
                equip.hole_1 = gem;
            else if (hole == 2)
                equip.hole_2 = gem;
            else
                equip.hole_3 = gem;
        }

        /// <summary>
        /// The mystery store's stock rolled anew: each MysteryShop row offers one of its ListID entries (a MysteryShopList
        /// row, 520000000 + its item's id % 10000000, as MysteryStorePanelLogic looks it up) five at a time, unbought.
        /// </summary>
        static void RollMshop(World w, Player p)
        {
            p.Mshop.list.Clear();
            p.Mshop.autoupts = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            foreach (Dictionary<string, object> row in GameServer.Config.Table("MysteryShop"))
            {
                string[] list = Convert.ToString(row["ListID"]).Split(',');
                int item = Config("MysteryShopList", "ID", int.Parse(list[w.Dice(list.Length)]), "ItemID");
                if (item != 0)
                    p.Mshop.list.Add(new MshopItem { shoptid = GameServer.Config.Int(row, "ID"), itemtid = item, num = 5, isbuy = 1 });
            }
        }

        /// <summary>Whether the stock's time (the MysteryShopRefreshTime setting) is over, or none was rolled yet.</summary>
        static bool MshopOver(Player p)
        {
            return p.Mshop.autoupts + Config("Setting1", "Key", "MysteryShopRefreshTime", "Value") <= (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public static void Register(Server s)
        {
            World w = s.World;

            // The shops, MysteryStorePanelLogic: the mystery store's stock as it opens (CP_LOAD_MSHOP) or once its time is over
            // (CP_AUTOUP_MSHOP), rolled anew when its time is over.
            foreach (NetProtocol load in new[] { NetProtocol.CP_LOAD_MSHOP, NetProtocol.CP_AUTOUP_MSHOP })
            {
                s.Register(load, (body, session) =>
                {
                    if (session.Player == null)
                        return Server.Error(LoginChain.Failed);
                    if (MshopOver(session.Player))
                        RollMshop(w, session.Player);
                    return Server.Reply(session.Player.Mshop);
                });
            }
            // The shops, the refresh button: the stock rolled anew for the MysteryShopRefreshToken setting's tokens.
            s.Register(NetProtocol.CP_MANUALUP_MSHOP, (body, session) =>
            {
                Player p = session.Player;
                int cost = Config("Setting1", "Key", "MysteryShopRefreshToken", "Value");
                if (p == null || p.Count(w.TokenTid) < cost)
                    return Server.Error(LoginChain.Failed);
                w.Pay(p, w.TokenTid, -cost);
                RollMshop(w, p);
                return Server.Reply(p.Mshop);
            });
            // The shops, MysteryStorePanelLogic.OnBuyItemClick: an unbought entry of the stock (its shoptid, sent as a bare number)
            // for its MysteryShopList row's price a piece in its currency; the reply is what came into the bag.
            s.Register(NetProtocol.CP_BUY_MSHOPITEM, (body, session) =>
            {
                Player p = session.Player;
                int shop = Server.Read<TemplateIdx_Request>(body).templateidx;
                MshopItem entry = p == null ? null : p.Mshop.list.Find(m => m.shoptid == shop && m.isbuy == 1);
                int row = entry == null ? 0 : 520000000 + entry.itemtid % 10000000;
                int currency = Config("MysteryShopList", "ID", row, "CurrencyType");
                int cost = entry == null ? 0 : Config("MysteryShopList", "ID", row, "Price") * entry.num;
                if (entry == null || p.Count(currency) < cost)
                    return Server.Error(LoginChain.Failed);
                w.Pay(p, currency, -cost);
                entry.isbuy = 2;
                ItemList_Response bought = new ItemList_Response();
                bought.list.Add(w.Give(p, entry.itemtid, entry.num));
                return Server.Reply(bought);
            });
            // The profile, ChangeRoleNamePanel.SecondConfirm: a name no other role has (else 1053, which the client shows), for
            // the token price of this rename (Setting1 Rename1..4 by the renames so far).
            s.Register(NetProtocol.CP_ROLE_RENAME, (body, session) =>
            {
                Player p = session.Player;
                string name = Server.Read<RoleRename_Request>(body).name;
                if (p == null || p.Role == null || string.IsNullOrEmpty(name))
                    return Server.Error(LoginChain.Failed);
                foreach (Player other in w.Players.Values)
                {
                    if (other != p && other.Role != null && other.Role.rolename == name)
                        return Server.Error(NameTaken);
                }
                int cost = Config("Setting1", "Key", "Rename" + Math.Min(p.Role.rename_count + 1, 4), "Value");
                if (p.Count(w.TokenTid) < cost)
                    return Server.Error(LoginChain.Failed);
                w.Pay(p, w.TokenTid, -cost);
                p.Role.rename_count++;
                p.Role.rolename = name;
                return Server.Reply(null);
            });
            // The profile, HeadIconSlot: an unlocked head icon becomes the role's.
            s.Register(NetProtocol.CP_ROLE_CHANGE_AVATAR, (body, session) =>
            {
                Player p = session.Player;
                int avatar = Server.Read<ChangeAvatar_Request>(body).avatar;
                if (p == null || p.Role == null || !p.Avatars.avatar_list.Contains(avatar))
                    return Server.Error(LoginChain.Failed);
                p.Role.avatar = avatar;
                return Server.Reply(null);
            });
            // The profile, HeadIconSlot.SecondConfirmUnlockAvatar: a MercenaryHead row unlocked as HeadIconSlot judges it: a hero
            // icon (HeadType 1) by owning hero UlockID at quality UlockNum, a system icon by paying UlockNum of item
            // UlockID.
            s.Register(NetProtocol.CP_ROLE_UNLOCK_AVATAR, (body, session) =>
            {
                Player p = session.Player;
                int avatar = Server.Read<UnlockAvatar_Request>(body).avatar;
                int need = Config("MercenaryHead", "ID", avatar, "UlockID");
                int num = Config("MercenaryHead", "ID", avatar, "UlockNum");
                if (p == null || Config("MercenaryHead", "ID", avatar, "ID") == 0 || p.Avatars.avatar_list.Contains(avatar))
                    return Server.Error(LoginChain.Failed);
                if (Config("MercenaryHead", "ID", avatar, "HeadType") == 1)
                {
                    if (!p.Heroes.Exists(h => h.herotid == need && h.quality >= num))
                        return Server.Error(LoginChain.Failed);
                }
                else if (need != 0 && num > 0)
                {
                    if (p.Count(need) < num)
                        return Server.Error(LoginChain.Failed);
                    p.Take(p.Stack(need), num);
                }
                p.Avatars.avatar_list.Add(avatar);
                return Server.Reply(null);
            });
            // The bag, BagItemSolt.UseSecondConfirm/UseItem: the count is taken; gold and token items pay in as the client's
            // PlayDataControllerMG.UseItem counts them (type 7, subtype 1: one gold each, 2: one token, 9: BasicValue gold),
            // as does an energy potion (5: BasicValue energy); a hero potion (3), which the client counts nothing for, gives
            // each of the role's heroes BasicValue experience (a later start shows it, as the client reads heroes at login).
            // Hero growth, HeroExpItemSlot.UseExpDrug: an experience potion (subtype 8) for the hero it names gives it BasicValue
            // experience a potion, its level rising by the ActorExp rows up to the corps level and the HeroLevel setting,
            // as HeroExpLogic.GetHeroExpInfo counts; a hero already full is refused.
            s.Register(NetProtocol.CP_CONSUME_ITEM, (body, session) =>
            {
                Player p = session.Player;
                ConsumeItem_Request req = Server.Read<ConsumeItem_Request>(body);
                ItemData_Response item = p == null ? null : p.Item(req.itemidx);
                if (item == null || item.herotid != 0 || req.itemnum <= 0 || item.itemnum < req.itemnum)
                    return Server.Error(LoginChain.Failed);
                int subtype = Config("Item", "ID", item.templateidx, "SubType");
                Hero_Response hero = p.FindHero(req.heroid);
                if (req.heroid != 0 && (hero == null || subtype != 8 || !Combat.AddExp(p, hero, req.itemnum * Config("Item", "ID", item.templateidx, "BasicValue"))))
                    return Server.Error(LoginChain.Failed);
                p.Take(item, req.itemnum);
                if (Config("Item", "ID", item.templateidx, "Type") == 7)
                {
                    if (subtype == 1)
                        w.Pay(p, w.GoldTid, req.itemnum);
                    else if (subtype == 2)
                        w.Pay(p, w.TokenTid, req.itemnum);
                    else if (subtype == 9)
                        w.Pay(p, w.GoldTid, req.itemnum * Config("Item", "ID", item.templateidx, "BasicValue"));
                    else if (subtype == 5)
                        w.Pay(p, w.EnergyTid, req.itemnum * Config("Item", "ID", item.templateidx, "BasicValue"));
                    else if (subtype == 3)
                        p.Heroes.ForEach(h => Combat.AddExp(p, h, req.itemnum * Config("Item", "ID", item.templateidx, "BasicValue")));
                }
                return Server.Reply(null);
            });
            // The bag, BagItemSolt.SellSecondConfirm: each entry names the piece by its itemidx (templateidx field) and a
            // count; an unworn one pays its SellPrice a piece in gold.
            s.Register(NetProtocol.CP_SELL_ITEM, (body, session) =>
            {
                Player p = session.Player;
                StoreItemList_Request req = Server.Read<StoreItemList_Request>(body);
                foreach (StoreItem_Request sold in req.item_list)
                {
                    ItemData_Response item = p == null ? null : p.Item(sold.templateidx);
                    if (item == null || item.herotid != 0 || sold.itemnum <= 0 || item.itemnum < sold.itemnum)
                        return Server.Error(LoginChain.Failed);
                }
                foreach (StoreItem_Request sold in req.item_list)
                {
                    ItemData_Response item = p.Item(sold.templateidx);
                    w.Pay(p, w.GoldTid, sold.itemnum * Config("Item", "ID", item.templateidx, "SellPrice"));
                    p.Take(item, sold.itemnum);
                }
                return Server.Reply(null);
            });
            // The shops, StoreLogic.BuyItem: a Shop row bought a count of times at its price in its currency; the reply brings
            // UnitNum of its item a time. A price the purse can't pay is refused (the client checked it before).
            s.Register(NetProtocol.CP_BUY_ITEM, (body, session) =>
            {
                Player p = session.Player;
                StoreItem_Request req = Server.Read<StoreItem_Request>(body);
                int item = Config("Shop", "ID", req.templateidx, "ItemID");
                int currency = Config("Shop", "ID", req.templateidx, "CurrencyType");
                int cost = Config("Shop", "ID", req.templateidx, "Price") * req.itemnum;
                if (p == null || item == 0 || req.itemnum <= 0 || Purse(w, p, currency, 0) < cost)
                    return Server.Error(LoginChain.Failed);
                Purse(w, p, currency, -cost);
                ItemList_Response bought = new ItemList_Response();
                bought.list.Add(w.Give(p, item, Math.Max(1, Config("Shop", "ID", req.templateidx, "UnitNum")) * req.itemnum));
                return Server.Reply(bought);
            });
            // The mine, AbyssMineLogic: the mine's state as the panel opens; a mine opened the first time has its digs' times
            // stamped then (an empty reply would leave the panel unfilled).
            s.Register(NetProtocol.CP_LOAD_MINES, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                if (p.Mine.gold1time == 0)
                    p.Mine.gold1time = p.Mine.gold10time = p.Mine.tokentime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return Server.Reply(p.Mine);
            });
            // The mine, a dig: copper (count1 1), silver (count1 10) or gold (count2 1). It is free once the role's VIP row's
            // cooldown for it has passed since the last free one, else it costs the Mine row's price (ten for silver) in
            // its currency; each dig finds the row's drop and adds its progress. A dig that finds nothing is 1137.
            s.Register(NetProtocol.CP_EXTRACT_MINE, (body, session) =>
            {
                Player p = session.Player;
                Mine_Request req = Server.Read<Mine_Request>(body);
                int digs = req.count2 > 0 ? req.count2 : req.count1;
                if (p == null || p.Role == null || digs <= 0)
                    return Server.Error(LoginChain.Failed);
                int mine = req.count2 > 0 ? 250000007 : 250000001;
                int kind = req.count2 > 0 ? 3 : req.count1 == 10 ? 2 : 1;
                int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                int last = kind == 1 ? p.Mine.gold1time : kind == 2 ? p.Mine.gold10time : p.Mine.tokentime;
                if (now - last >= Config("Vip", "ID", 320000000 + p.Role.viplevel, "CoolDown" + kind))
                {
                    if (kind == 1)
                        p.Mine.gold1time = now;
                    else if (kind == 2)
                        p.Mine.gold10time = now;
                    else
                        p.Mine.tokentime = now;
                }
                else
                {
                    int currency = Config("Mine", "ID", mine, "ConsumeCurrency");
                    int cost = Config("Mine", "ID", mine, "ConsumeNum") * digs;
                    if (p.Count(currency) < cost)
                        return Server.Error(LoginChain.Failed);
                    w.Pay(p, currency, -cost);
                }
                ItemList_Response found = new ItemList_Response();
                for (int i = 0; i < digs; i++)
                    w.Drop(p, Config("Mine", "ID", mine, "DropItem"), found);
                p.Mine.element += Config("Mine", "ID", mine, "UnitNum") * digs;
                if (found.list.Count == 0)
                    return Server.Error(EmptyMine);
                return Server.Reply(found);
            });
            // The mine, AbyssMineLogic.OnAwardBtnClick: with the digs' progress full (the 900 that the panel's bar counts to), the
            // award is what the gold mine's drop finds, and the progress starts again; the reply is the items won.
            s.Register(NetProtocol.CP_AWARD_MINE, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Mine.element < MineAward)
                    return Server.Error(LoginChain.Failed);
                ItemList_Response won = new ItemList_Response();
                w.Drop(p, Config("Mine", "ID", 250000007, "DropItem"), won);
                p.Mine.element = 0;
                return Server.Reply(won);
            });
            // The mine, DigGoldPanelUIScript: one of the day's tries (the VIP row's DigGoldDayTime) for its DigGold row's cost,
            // giving the corps level's DigGoldBase (MercenaryExp) in gold; the reply is the gold record with its new total.
            s.Register(NetProtocol.CP_EXTRACT_DIGGOLD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                int row = 530000001 + p.Vip.diggoldcount;
                int item = Config("DigGold", "ID", row, "ConsumeItemID");
                int cost = Config("DigGold", "ID", row, "ConsumeItemNum");
                if (p.Vip.diggoldcount >= Config("Vip", "ID", 320000000 + p.Role.viplevel, "DigGoldDayTime") || item == 0 || p.Count(item) < cost)
                    return Server.Error(LoginChain.Failed);
                w.Pay(p, item, -cost);
                w.Pay(p, w.GoldTid, Config("MercenaryExp", "Level", p.Role.mclevel, "DigGoldBase"));
                p.Vip.diggoldcount++;
                ItemList_Response dug = new ItemList_Response();
                dug.list.Add(p.Stack(w.GoldTid));
                return Server.Reply(dug);
            });
            // The forge, EquipSynthesisLogic: five unworn pieces of equipment (types 1-5, quality below 4) make one. Their
            // qualities weigh 1, 5 or 15 each; the Equip row 230000000 + weight gives the gold and the chances of the
            // made piece's quality, which is an equipment row of that quality. The reply is the made piece.
            s.Register(NetProtocol.CP_MAKE_EQUIP, (body, session) =>
            {
                Player p = session.Player;
                MakeEquip_Request req = Server.Read<MakeEquip_Request>(body);
                List<ItemData_Response> used = new List<ItemData_Response>();
                int weight = 0;
                foreach (int idx in new int[] { req.itemidx_1, req.itemidx_2, req.itemidx_3, req.itemidx_4, req.itemidx_5 })
                {
                    ItemData_Response item = p == null ? null : p.Item(idx);
                    int type = item == null ? 0 : Config("Item", "ID", item.templateidx, "Type");
                    int quality = item == null ? 0 : Config("Item", "ID", item.templateidx, "Quality");
                    if (item == null || used.Contains(item) || item.herotid != 0 || type < 1 || type > 5 || quality < 1 || quality > 3)
                        return Server.Error(LoginChain.Failed);
                    used.Add(item);
                    weight += quality == 1 ? 1 : quality == 2 ? 5 : 15;
                }
                int row = 230000000 + weight;
                int gold = Config("Equip", "ID", row, "CombineGold");
                if (Config("Equip", "ID", row, "ID") == 0 || p.Count(w.GoldTid) < gold)
                    return Server.Error(LoginChain.Failed);
                int roll = w.Dice(100), made = 0;
                for (int q = 1; q <= 4 && made == 0; q++)
                {
                    roll -= Config("Equip", "ID", row, "OutQuaRate" + q);
                    if (roll < 0)
                        made = GameServer.Config.Int("SELECT \"ID\" FROM \"Item\" WHERE \"Type\" BETWEEN 1 AND 5 AND \"Quality\" = $0 ORDER BY random() LIMIT 1", q);
                }
                if (made == 0)
                    return Server.Error(LoginChain.Failed);
                foreach (ItemData_Response item in used)
                    p.Take(item, 1);
                w.Pay(p, w.GoldTid, -gold);
                return Server.Reply(w.AddItem(p, made, 1, 0));
            });
            // The forge, EquipForgeLogic.AskForEquipForge: an EquipmentCreate row forged into its item. Each material the bag lacks
            // is paid in tokens at the first Shop row's price of that item, the gold (Number4) the purse lacks at a token a
            // thousand, all as the client's CalculateNeededGem counts it; the reply is the forged piece in a list.
            s.Register(NetProtocol.CP_EQUIP_CREATE, (body, session) =>
            {
                Player p = session.Player;
                int row = Server.Read<EquipCreate_Request>(body).templateidx;
                int made = Config("EquipmentCreate", "ID", row, "ItemID");
                if (p == null || made == 0)
                    return Server.Error(LoginChain.Failed);
                int tokens = 0;
                for (int i = 1; i <= 3; i++)
                {
                    int material = Config("EquipmentCreate", "ID", row, "Material" + i);
                    int need = Config("EquipmentCreate", "ID", row, "Number" + i);
                    if (material != 0 && need > p.Count(material))
                        tokens += (need - p.Count(material)) * GameServer.Config.Int("SELECT \"Price\" FROM \"Shop\" WHERE \"ItemID\" = $0", material);
                }
                int gold = Config("EquipmentCreate", "ID", row, "Number4");
                if (p.Count(w.GoldTid) < gold)
                    tokens += (int)Math.Ceiling((gold - p.Count(w.GoldTid)) / 1000.0);
                if (p.Count(w.TokenTid) < tokens)
                    return Server.Error(LoginChain.Failed);
                for (int i = 1; i <= 3; i++)
                {
                    int material = Config("EquipmentCreate", "ID", row, "Material" + i);
                    if (material != 0 && p.Count(material) > 0)
                        p.Take(p.Stack(material), Math.Min(p.Count(material), Config("EquipmentCreate", "ID", row, "Number" + i)));
                }
                w.Pay(p, w.GoldTid, -Math.Min(gold, p.Count(w.GoldTid)));
                w.Pay(p, w.TokenTid, -tokens);
                ItemList_Response forged = new ItemList_Response();
                forged.list.Add(w.AddItem(p, made, 1, 0));
                return Server.Reply(forged);
            });
            // The forge, EquipBreakDownLogic: an unworn piece with no gem breaks into the materials of its Equipmentbreakdown
            // row ((3500 + quality) * 100000 + its level's tier of ten), given in the reply's list.
            s.Register(NetProtocol.CP_EQUIP_BREAK, (body, session) =>
            {
                Player p = session.Player;
                ItemData_Response item = p == null ? null : p.Item(Server.Read<EquipBreak_Request>(body).itemidx);
                if (item == null || item.herotid != 0 || item.hole_1 > 0 || item.hole_2 > 0 || item.hole_3 > 0)
                    return Server.Error(LoginChain.Failed);
                int row = (3500 + Config("Item", "ID", item.templateidx, "Quality")) * 100000 + Config("Item", "ID", item.templateidx, "Level") / 10 + 1;
                if (Config("Equipmentbreakdown", "ID", row, "ID") == 0)
                    return Server.Error(LoginChain.Failed);
                p.Take(item, 1);
                ItemList_Response got = new ItemList_Response();
                for (int i = 1; i <= 3; i++)
                {
                    int material = Config("Equipmentbreakdown", "ID", row, "Material" + i);
                    int num = Config("Equipmentbreakdown", "ID", row, "Number" + i);
                    if (material != 0 && num > 0)
                        got.list.Add(w.Give(p, material, num));
                }
                return Server.Reply(got);
            });
            // The jewels, JewelMountingLogic.SendGemMountingRequest: a gem of the bag (gemidx) into an empty hole (holeid from 1)
            // of a piece whose Item row has that hole, when the gem's SetType names the piece's type and no gem of the
            // same attribute sits in it. The hole holds the gem's template, as the client's _hole does.
            s.Register(NetProtocol.CP_EQUIP_GEM, (body, session) =>
            {
                Player p = session.Player;
                EquipGem_Request req = Server.Read<EquipGem_Request>(body);
                ItemData_Response equip = p == null ? null : p.Item(req.equipidx);
                ItemData_Response gem = p == null ? null : p.Item(req.gemidx);
                if (equip == null || gem == null || gem.herotid != 0 || req.holeid < 1 || req.holeid > 3
                    || Config("Item", "ID", equip.templateidx, "Hole" + req.holeid) == 0 || Hole(equip, req.holeid) != 0)
                    return Server.Error(LoginChain.Failed);
                string fits = Convert.ToString(GameServer.Config.Row("Item", gem.templateidx)["SetType"]);
                if (Array.IndexOf(fits.Split(','), Config("Item", "ID", equip.templateidx, "Type").ToString()) < 0)
                    return Server.Error(LoginChain.Failed);
                for (int h = 1; h <= 3; h++)
                {
                    if (Hole(equip, h) > 0 && Config("Item", "ID", Hole(equip, h), "BasicAttribute") == Config("Item", "ID", gem.templateidx, "BasicAttribute"))
                        return Server.Error(LoginChain.Failed);
                }
                SetHole(equip, req.holeid, gem.templateidx);
                p.Take(gem, 1);
                return Server.Reply(null);
            });
            // The jewels, JewelMountingLogic.SendGemUnMountingRequest: the gem of a hole (holeid from 1) comes back into the bag
            // for twice its SellPrice in gold, less the role's VIP row's Removestones percent; the reply is the gem given.
            s.Register(NetProtocol.CP_UNEQUIP_GEM, (body, session) =>
            {
                Player p = session.Player;
                EquipGem_Request req = Server.Read<EquipGem_Request>(body);
                ItemData_Response equip = p == null ? null : p.Item(req.equipidx);
                if (equip == null || p.Role == null || req.holeid < 1 || req.holeid > 3 || Hole(equip, req.holeid) <= 0)
                    return Server.Error(LoginChain.Failed);
                int gem = Hole(equip, req.holeid);
                int cost = (int)(Config("Item", "ID", gem, "SellPrice") * 2 * ((100 - Config("Vip", "ID", 320000000 + p.Role.viplevel, "Removestones")) / 100f));
                if (p.Count(w.GoldTid) < cost)
                    return Server.Error(LoginChain.Failed);
                w.Pay(p, w.GoldTid, -cost);
                SetHole(equip, req.holeid, 0);
                return Server.Reply(w.Give(p, gem, 1));
            });
            // The jewels, BagUiScript.OnGemBagItem (the blacksmith bag's gem tip, "combine"): the Gem row's (ruleidx) gems of the
            // stack (gemitemidx) made three at a time into its CombineOutID, as often as the gems and the CombineGold a
            // time allow; the reply is the made gem's record with the count made, which the client takes the costs by.
            s.Register(NetProtocol.CP_MAKEFULL_GEM, (body, session) =>
            {
                Player p = session.Player;
                MakeGem_Request req = Server.Read<MakeGem_Request>(body);
                ItemData_Response gems = p == null ? null : p.Item(req.gemitemidx);
                int made = Config("Gem", "ID", req.ruleidx, "CombineOutID");
                int gold = Config("Gem", "ID", req.ruleidx, "CombineGold");
                if (gems == null || made == 0 || gems.herotid != 0 || gems.templateidx != Config("Gem", "ID", req.ruleidx, "GemID1"))
                    return Server.Error(LoginChain.Failed);
                int times = Math.Min(gems.itemnum / 3, gold > 0 ? p.Count(w.GoldTid) / gold : int.MaxValue);
                if (times == 0)
                    return Server.Error(LoginChain.Failed);
                p.Take(gems, times * 3);
                w.Pay(p, w.GoldTid, -gold * times);
                return Server.Reply(w.Give(p, made, times));
            });
            // The bag, HeroAdvancedCombinePanelLogic: a recipe of ItemCombine made once or as often as the materials and gold
            // allow; the reply is the made item with the count made, which the client takes the costs by.
            s.Register(NetProtocol.CP_ITEM_COMBINE, (body, session) =>
            {
                Player p = session.Player;
                ItemCombine_Request req = Server.Read<ItemCombine_Request>(body);
                int made = Config("ItemCombine", "ID", req.combine_idx, "CombineOutID");
                if (p == null || made == 0)
                    return Server.Error(LoginChain.Failed);
                int times = int.MaxValue;
                int gold = Config("ItemCombine", "ID", req.combine_idx, "CombineGold");
                if (gold > 0)
                    times = p.Count(w.GoldTid) / gold;
                for (int i = 1; i <= 3; i++)
                {
                    int need = Config("ItemCombine", "ID", req.combine_idx, "ItemNum" + i);
                    if (need > 0)
                        times = Math.Min(times, p.Count(Config("ItemCombine", "ID", req.combine_idx, "ItemID" + i)) / need);
                }
                if (times == 0 || times == int.MaxValue)
                    return Server.Error(LoginChain.Failed);
                if (!req.combine_all)
                    times = 1;
                for (int i = 1; i <= 3; i++)
                {
                    int need = Config("ItemCombine", "ID", req.combine_idx, "ItemNum" + i);
                    if (need > 0)
                        p.Take(p.Stack(Config("ItemCombine", "ID", req.combine_idx, "ItemID" + i)), need * times);
                }
                w.Pay(p, w.GoldTid, -gold * times);
                return Server.Reply(w.Give(p, made, times));
            });
        }
    }
}
