// Stand-in for the game server's answers to the friends, guild, chat, mail and ranking,
// each computed from the request and the role's state in the World. The other roles that these jobs show
// (friends, guild members, rank entries, mail senders) are roles the stand-in holds beside the players'.
using System;
using System.Collections.Generic;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>Whether the role had its welcome mail (in Mails, the mails not yet taken, oldest first).</summary>
        public bool Welcomed;
        /// <summary>The private lines sent to the role while it was not connected, given at its next chat load.</summary>
        public List<ChatProtocol.ChatToRole_Response> Whispers = new List<ChatProtocol.ChatToRole_Response>();
        /// <summary>The uids of the role's friends, in the order added.</summary>
        public List<int> Friends = new List<int>();
        /// <summary>When the role last took energy from each friend (uid to Unix seconds), and how often today.</summary>
        public Dictionary<int, int> EnergyTaken = new Dictionary<int, int>();
        public int EnergyCount;
        public bool EnergyGiftTaken;
        /// <summary>The friends praised, how often the role was praised and the praise rewards it took.</summary>
        public List<int> Praised = new List<int>();
        public int BePraised;
        public List<int> PraiseRewardsTaken = new List<int>();
        /// <summary>The praise rewards as last dealt (null until the friends first load), each its reward row's item and count.</summary>
        public List<FriendPraiseDropInfo> PraiseDrops;
        /// <summary>The friend log (FriendReportPanel): energy taken (1) and praise (3), either way.</summary>
        public List<FriendLog> FriendLogs = new List<FriendLog>();
        /// <summary>When the role last entered a friend fight (Unix seconds; its cooldown, FriendFightCD, runs from it).</summary>
        public int FriendPvpTime;
        /// <summary>How many of the world's billboard lines the role was given.</summary>
        public int BillboardSeen;
        /// <summary>
        /// The level board's value: the top level passed, 130399999 + it being its LevelContent id (0: none, unranked).
        /// The stand-in's own roles have one; a player's comes from its story levels passed.
        /// </summary>
        public int TopLevelNum;
    }

    public partial class World
    {
        /// <summary>The roles the stand-in holds beside the players' (no accounts): the mail senders, the friends to find,
        /// the rank entries, the guild members; their uids are apart from the accounts'.</summary>
        public static readonly string[] Others = { "Aldric", "Brina", "Corwin" };
        public readonly List<Player> StandIns = new List<Player>();

        /// <summary>Every role: the players' and the stand-in's own.</summary>
        public List<Player> Roles()
        {
            List<Player> roles = new List<Player>(StandIns);
            foreach (Player p in Players.Values)
            {
                if (p.Role != null)
                    roles.Add(p);
            }
            return roles;
        }

        public Player RoleOf(int uid)
        {
            return Roles().Find(p => p.Uid == uid);
        }

        public Player RoleNamed(string name)
        {
            return Roles().Find(p => p.Role.rolename == name);
        }
        /// <summary>The gold that the welcome mail carries.</summary>
        public int WelcomeGold = 100;
        int m_NextMail = 1;

        public static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public SimpleRole Simple(Player p, Player seenBy)
        {
            SimpleRole role = new SimpleRole();
            role.uid = p.Uid;
            role.rolename = p.Role.rolename;
            role.level = p.Role.mclevel;
            role.figureidx = p.Heroes.Count > 0 ? p.Heroes[0].herotid : 0;
            role.avatar = 1;
            int taken;
            if (seenBy != null && seenBy.EnergyTaken.TryGetValue(p.Uid, out taken))
                role.getenergyts = taken;
            return role;
        }

        /// <summary>A line of the friend log of both roles.</summary>
        public void FriendLog(Player from, Player to, int type)
        {
            FriendLog log = new FriendLog();
            log.type = type;
            log.from = from.Uid;
            log.from_name = from.Role.rolename;
            log.to = to.Uid;
            log.to_name = to.Role.rolename;
            log.time = Now();
            from.FriendLogs.Add(log);
            to.FriendLogs.Add(log);
        }

        public Email_Response NewMail(Player to, Player from, string title, string text, int templateidx, int num)
        {
            Email_Response mail = new Email_Response();
            mail.emailidx = "mail" + m_NextMail++;
            mail.uid = to.Uid;
            mail.suid = from.Uid;
            mail.sname = from.Role.rolename;
            mail.title = title;
            mail.text = text;
            mail.timestamp = Now();
            EmailItem_Response item = new EmailItem_Response();
            item.templateidx = templateidx;
            item.itemnum = num;
            mail.list.Add(item);
            to.Mails.list.Add(mail);
            return mail;
        }
    }

    /// <summary>A guild: its public data, its members' uids and the roles waiting to join.</summary>
    public class Guild
    {
        public Guild_Response Info = new Guild_Response();
        public List<int> Members = new List<int>();
        public List<GuildApplyData> Applies = new List<GuildApplyData>();
        public List<GuildLog_Response> Logs = new List<GuildLog_Response>();
        /// <summary>The shop's level, and what its members bought of each ware (a UnionShopItem ID) on ShopDay.</summary>
        public int ShopLevel = 1;
        public DateTime ShopDay;
        public Dictionary<int, int> ShopBought = new Dictionary<int, int>();
    }

    public partial class World
    {
        /// <summary>The guilds, by rank (the order founded).</summary>
        public List<Guild> Guilds = new List<Guild>();

        public Guild FindGuild(int guildidx)
        {
            return Guilds.Find(g => g.Info.guildidx == guildidx);
        }

        public Guild FoundGuild(Player chairman, string name)
        {
            Guild g = new Guild();
            g.Info.guildidx = Guilds.Count + 1;
            g.Info.guildname = name;
            g.Info.guildlv = 1;
            g.Info.guildrank = Guilds.Count + 1;
            g.Info.chairmanuid = chairman.Uid;
            g.Info.chairmanname = chairman.Role.rolename;
            Guilds.Add(g);
            JoinGuild(g, chairman, 4);
            return g;
        }

        public void JoinGuild(Guild g, Player p, int post)
        {
            g.Members.Add(p.Uid);
            g.Info.memnum = g.Members.Count;
            g.Applies.RemoveAll(a => a.uid == p.Uid);
            p.Guild.guildidx = g.Info.guildidx;
            p.Guild.guildpost = post;
            GuildLog_Response log = new GuildLog_Response();
            log.type = 1;
            log.updatetime = Now();
            log.guildlog = p.Role.rolename;
            g.Logs.Add(log);
        }
    }

    public static class Social
    {
        public static void Register(Server s)
        {
            World w = s.World;
            // The stand-in's own roles, as far along as the rank boards show them: gold, tokens used, fighting capacity, top level.
            for (int i = 0; i < World.Others.Length; i++)
            {
                Player other = new Player();
                other.Uid = 90001 + i;
                other.UserName = World.Others[i];
                w.CreateRole(other, World.Others[i]);
                w.StandIns.Add(other);
                other.Role.mclevel = 10 - 3 * i;
                other.Role.ftcapacity = 1200 - 300 * i;
                other.Achieve.consumetoken = 300 - 100 * i;
                other.TopLevelNum = 4 - i;
                w.Give(other, w.GoldTid, 5000 - 2000 * i);
            }
            // Their guilds: Aldric leads one that Brina is in, Corwin another.
            w.JoinGuild(w.FoundGuild(w.RoleNamed(World.Others[0]), "Dawnguard"), w.RoleNamed(World.Others[1]), 1);
            w.FoundGuild(w.RoleNamed(World.Others[2]), "Emberhold");

            RegisterFriends(s, w);
            RegisterChat(s, w);
            RegisterRanking(s, w);
            RegisterGuild(s, w);

            // Mail: the list of mails not taken; taking one gives its attachment and removes it.
            s.Register(NetProtocol.CP_LOAD_EMAIL, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                if (!p.Welcomed)
                {
                    p.Welcomed = true;
                    w.NewMail(p, w.RoleNamed(World.Others[0]), "Welcome", "A gift for you.", w.GoldTid, w.WelcomeGold);
                }
                return Server.Reply(p.Mails);
            });
            s.Register(NetProtocol.CP_EMAIL_ITEMS, (body, session) =>
            {
                Player p = session.Player;
                string idx = Server.Read<EmailIdx_Request>(body).emailidx;
                Email_Response mail = p == null ? null : p.Mails.list.Find(m => m.emailidx == idx);
                if (mail == null)
                    return Server.Error(LoginChain.Failed);
                p.Mails.list.Remove(mail);
                ItemList_Response got = new ItemList_Response();
                foreach (EmailItem_Response item in mail.list)
                    got.list.Add(w.Give(p, item.templateidx, item.itemnum));
                return Server.Reply(got);
            });
        }

        /// <summary>CP_FIND_ROLE / CP_SEEK_ROLE: no such role (the client shows that the name is unknown).</summary>
        public const ushort NoRole = 1051;
        /// <summary>CP_GET_FRIENDSENERGY before the friend's cool-down (the FriendCD setting's minutes) is over.</summary>
        public const ushort EnergyNotYet = 1405;
        /// <summary>Energy takes a day that earn the gift (FriendPanelUIScript's count), and the gift's gold.</summary>
        public const int EnergyGiftCount = 25, EnergyGiftGold = 50, PraiseGold = 10;
        /// <summary>The praise rewards of f_social.sql's FriendPraise rows, as the panel's three show them.</summary>
        public static readonly int[] PraiseRewards = { 110003001, 110003002, 110003003 };

        /// <summary>
        /// The role's praise rewards, dealt at need or <paramref name="anew"/>: each row's one item of its Itemdrop's ItemDrop
        /// row (Sole), picked at the items' rates in a hundred, DropNum to DropNumMax of it.
        /// </summary>
        static List<FriendPraiseDropInfo> PraiseDrops(World w, Player p, bool anew)
        {
            if (p.PraiseDrops != null && !anew)
                return p.PraiseDrops;
            p.PraiseDrops = new List<FriendPraiseDropInfo>();
            foreach (int id in PraiseRewards)
            {
                Dictionary<string, object> drop = Config.Row("ItemDrop", Config.Int(Config.Row("FriendPraise", id), "Itemdrop"));
                int roll = w.Dice(100), i = 1;
                for (; i < 10 && roll >= Config.Int(drop, "DropRate" + i); i++)
                    roll -= Config.Int(drop, "DropRate" + i);
                FriendPraiseDropInfo info = new FriendPraiseDropInfo();
                info.reward_idx = id;
                info.itemid = Config.Int(drop, "ItemID" + i);
                info.itemnum = Config.Int(drop, "DropNum" + i) + w.Dice(Math.Max(0, Config.Int(drop, "DropNumMax" + i) - Config.Int(drop, "DropNum" + i)) + 1);
                p.PraiseDrops.Add(info);
            }
            return p.PraiseDrops;
        }

        static Player Role(World w, int uid)
        {
            return w.RoleOf(uid);
        }

        /// <summary>The horn that a world line uses up (ChatMsgListLogic).</summary>
        public const int HornTid = 120609001;
        /// <summary>TP_TALK_ROLE to a role not connected: the client takes it as sent.</summary>
        public const ushort OffLine = 108;

        /// <summary>Sends a push (index 0) to every other connected role that <paramref name="to"/> accepts.</summary>
        static void Push(Server s, Session from, NetProtocol cmd, object message, Predicate<Player> to)
        {
            List<Session> sessions;
            lock (s.Sessions)
                sessions = new List<Session>(s.Sessions);
            foreach (Session other in sessions)
            {
                if (other == from || other.Player == null || other.Player.Role == null || !to(other.Player))
                    continue;
                try
                {
                    s.Send(other.Stream, other, cmd, 0, message, 0);
                }
                catch (System.IO.IOException)
                {
                    // That client went away; its connection ends on its own thread.
                }
            }
        }

        static ChatProtocol.ChatToLocal_Response Line(Player p, int local, string message)
        {
            ChatProtocol.ChatToLocal_Response line = new ChatProtocol.ChatToLocal_Response();
            line.local = local;
            line.uid = p.Uid;
            line.rolename = p.Role.rolename;
            line.message = message;
            line.updatetime = World.Now();
            line.mclv = p.Role.mclevel;
            return line;
        }

        // Chat, all over the main connection: a line is answered to its sender and pushed to the other connected roles
        // as the client's handlers read them (TP_TALK_LOCAL_BC for world, public and guild lines, TP_TALK_ROLE_BC for
        // a private one, kept for the next chat poll when its role is not connected). An empty line is refused.
        static void RegisterChat(Server s, World w)
        {
            s.Register(NetProtocol.CP_TALK_WORLD, (body, session) =>
            {
                Player p = session.Player;
                ChatProtocol.ChatToLocal_Request req = Server.Read<ChatProtocol.ChatToLocal_Request>(body);
                ItemData_Response horn = p == null ? null : p.Items.Find(i => i.templateidx == HornTid && i.itemnum > 0);
                if (horn == null || p.Role == null || string.IsNullOrEmpty(req.message))
                    return Server.Error(LoginChain.Failed);
                horn.itemnum--;
                Push(s, session, NetProtocol.TP_TALK_LOCAL_BC, Line(p, (int)TalkLocalType.Talk_Local_World, req.message), other => true);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.TP_TALK_LOCAL, (body, session) =>
            {
                Player p = session.Player;
                ChatProtocol.ChatToLocal_Request req = Server.Read<ChatProtocol.ChatToLocal_Request>(body);
                bool guild = req.local == (int)TalkLocalType.Talk_Local_Guild;
                if (p == null || p.Role == null || string.IsNullOrEmpty(req.message) || guild && p.Guild.guildidx == 0)
                    return Server.Error(LoginChain.Failed);
                Push(s, session, NetProtocol.TP_TALK_LOCAL_BC, Line(p, req.local, req.message), other => !guild || other.Guild.guildidx == p.Guild.guildidx);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.TP_TALK_ROLE, (body, session) =>
            {
                Player p = session.Player;
                ChatProtocol.ChatToRole_Request req = Server.Read<ChatProtocol.ChatToRole_Request>(body);
                if (p == null || p.Role == null || Role(w, req.uid) == null || string.IsNullOrEmpty(req.message))
                    return Server.Error(LoginChain.Failed);
                ChatProtocol.ChatToRole_Response line = new ChatProtocol.ChatToRole_Response();
                line.uid = p.Uid;
                line.targetuid = req.uid;
                line.rolename = p.Role.rolename;
                line.message = req.message;
                line.updatetime = World.Now();
                line.mclv = p.Role.mclevel;
                bool online;
                lock (s.Sessions)
                    online = s.Sessions.Exists(o => o.Player != null && o.Player.Uid == req.uid);
                Push(s, session, NetProtocol.TP_TALK_ROLE_BC, line, other => other.Uid == req.uid);
                if (online)
                    return Server.Reply(null);
                Role(w, req.uid).Whispers.Add(line);
                return Server.Error(OffLine);
            });
            // The menu's chat poll: the other lines came as pushes; it gives the private lines kept while the role was away.
            s.Register(NetProtocol.CP_LOAD_TALK, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                ChatProtocol.ChatRecord_List record = new ChatProtocol.ChatRecord_List();
                record.rolelist.AddRange(p.Whispers);
                p.Whispers.Clear();
                return Server.Reply(record);
            });
            s.Register(NetProtocol.CP_WORLD_FLAUNT, (body, session) =>
            {
                ChatProtocol.ChatToLocal_Request req = Server.Read<ChatProtocol.ChatToLocal_Request>(body);
                if (session.Player == null || session.Player.Role == null || string.IsNullOrEmpty(req.message))
                    return Server.Error(LoginChain.Failed);
                w.Billboard.list.Add(session.Player.Role.rolename + ": " + req.message);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_LOAD_BILLBOARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                ChatProtocol.BillboardList list = new ChatProtocol.BillboardList();
                list.list.AddRange(w.Billboard.list.GetRange(p.BillboardSeen, w.Billboard.list.Count - p.BillboardSeen));
                p.BillboardSeen = w.Billboard.list.Count;
                return Server.Reply(list);
            });
        }

        /// <summary>The rank boards (AllRanking_Request.type): 1 gold, 2 tokens used, 3 fighting capacity, 4 top level.</summary>
        static int BoardValue(World w, Player p, int type)
        {
            switch (type)
            {
                case 1:
                    ItemData_Response gold = p.Items.Find(i => i.templateidx == w.GoldTid);
                    return gold == null ? 0 : gold.itemnum;
                case 2:
                    return p.Achieve.consumetoken;
                case 3:
                    return p.Role.ftcapacity;
                case 4:
                    // A player's: its top normal story level passed (1300NNNNN), as its LevelContent id (level + 400000).
                    int top = p.TopLevelNum;
                    foreach (Tower_Response t in p.StoryLevels.Values)
                    {
                        if (t.toweridx < 130001000 && (t.appraise > 0 || t.total > 0))
                            top = Math.Max(top, t.toweridx + 400000 - 130399999);
                    }
                    return top;
            }
            return 0;
        }

        /// <summary>The roles on a board, best first: those with a value above zero.</summary>
        static List<AllRankingData> Board(World w, int type)
        {
            List<Player> ranked = new List<Player>();
            foreach (Player p in w.Roles())
            {
                if (BoardValue(w, p, type) > 0)
                    ranked.Add(p);
            }
            ranked.Sort((a, b) => BoardValue(w, b, type).CompareTo(BoardValue(w, a, type)));
            List<AllRankingData> board = new List<AllRankingData>();
            for (int i = 0; i < ranked.Count && i < RankLength; i++)
                board.Add(Ranked(w, ranked[i], type, i + 1));
            return board;
        }

        static AllRankingData Ranked(World w, Player p, int type, int ranking)
        {
            AllRankingData d = new AllRankingData();
            d.ranking = ranking;
            d.uid = p.Uid;
            d.herotid = p.Heroes.Count > 0 ? p.Heroes[0].herotid : 0;
            d.num = BoardValue(w, p, type);
            d.rolename = p.Role.rolename;
            d.avatar = 1;
            d.mclv = p.Role.mclevel;
            return d;
        }

        /// <summary>How many roles a board lists.</summary>
        public const int RankLength = 50;

        // Ranking: a board (isself 1), the role's own place on it (isself 2; ranking 0 when not on it), and the items
        // that the heroes of its first three wear.
        static void RegisterRanking(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_RANKING, (body, session) =>
            {
                AllRanking_Request req = Server.Read<AllRanking_Request>(body);
                Player p = session.Player;
                if (p == null || p.Role == null || req.type < 1 || req.type > 4)
                    return Server.Error(LoginChain.Failed);
                List<AllRankingData> board = Board(w, req.type);
                AllRankingList list = new AllRankingList();
                if (req.isself == 2)
                {
                    AllRankingData mine = board.Find(d => d.uid == p.Uid);
                    list.list.Add(mine ?? Ranked(w, p, req.type, 0));
                }
                else
                    list.list.AddRange(board);
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_HEROS_ITEMS, (body, session) =>
            {
                ItemList_Response worn = new ItemList_Response();
                foreach (HeroIdx_Request hero in Server.Read<HeroIdxList_Request>(body).list)
                {
                    Player p = Role(w, hero.uid);
                    if (p != null)
                        worn.list.AddRange(p.Items.FindAll(i => i.herotid == hero.herotid));
                }
                return Server.Reply(worn);
            });
        }

        /// <summary>CP_CREATE_GUILD with a name that another guild has.</summary>
        public const ushort GuildNameTaken = 1818;
        /// <summary>The gifts a guild takes (f_social.sql's UnionStaff rows): id, item, guild experience, contribution.</summary>
        public static readonly int[,] GuildGifts = { { 1, 2001, 10, 10 }, { 2, 3001, 30, 30 }, { 3, 5001, 50, 50 } };

        /// <summary>The guild shop's level and each ware's stock today (a new day fills it again).</summary>
        static GuildShop_Response Shop(Guild g)
        {
            if (g.ShopDay != DateTime.UtcNow.Date)
            {
                g.ShopDay = DateTime.UtcNow.Date;
                g.ShopBought.Clear();
            }
            GuildShop_Response shop = new GuildShop_Response();
            shop.guildshoplv = g.ShopLevel;
            shop.updatetime = (int)new DateTimeOffset(g.ShopDay).ToUnixTimeSeconds();
            foreach (Dictionary<string, object> ware in Config.Table("UnionShopItem"))
            {
                GuildShopData stock = new GuildShopData();
                stock.templateidx = Config.Int(ware, "ID");
                int bought;
                g.ShopBought.TryGetValue(stock.templateidx, out bought);
                stock.num = Config.Int(ware, "LevelNum" + g.ShopLevel) - bought;
                shop.list.Add(stock);
            }
            return shop;
        }

        static GuildMemberData Member(World w, Player p)
        {
            GuildMemberData m = new GuildMemberData();
            m.uid = p.Uid;
            m.username = p.Role.rolename;
            m.guildpost = p.Guild.guildpost;
            m.contribution = p.Guild.contribution;
            m.role_info = w.Simple(p, null);
            return m;
        }

        // The guild: the list by rank, founding one, applying to one (a guild led by one of the stand-in's own roles takes
        // the applicant at once; a player's guild has its president review it), its members, notice and log, gifts.
        static void RegisterGuild(Server s, World w)
        {
            // A page of the list from idx; asked for one (GuildDetailLogic), idx is the guild's own.
            s.Register(NetProtocol.CP_LOAD_GUILDLIST, (body, session) =>
            {
                GuildList_Request req = Server.Read<GuildList_Request>(body);
                GuildList list = new GuildList();
                if (req.num == 1)
                {
                    Guild g = w.FindGuild(req.idx);
                    if (g != null)
                        list.list.Add(g.Info);
                }
                else
                {
                    for (int i = Math.Max(req.idx, 0); i < w.Guilds.Count && i < req.idx + req.num; i++)
                        list.list.Add(w.Guilds[i].Info);
                }
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_LOAD_GUILDAPPLY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                GuildApplyList list = new GuildApplyList();
                Guild mine = w.FindGuild(p.Guild.guildidx);
                if (Server.Read<GuildApplyList_Request>(body).type == 2 && mine != null && p.Guild.guildpost == 4)
                    list.list.AddRange(mine.Applies);
                else
                {
                    foreach (Guild g in w.Guilds)
                        list.list.AddRange(g.Applies.FindAll(a => a.uid == p.Uid));
                }
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_GUILD_APPLY, (body, session) =>
            {
                Player p = session.Player;
                Guild g = w.FindGuild(Server.Read<GuildApply_Request>(body).guildidx);
                if (p == null || p.Role == null || g == null || p.Guild.guildidx != 0 || g.Applies.Exists(a => a.uid == p.Uid))
                    return Server.Error(LoginChain.Failed);
                if (Array.IndexOf(World.Others, g.Info.chairmanname) >= 0)
                    w.JoinGuild(g, p, 1);
                else
                {
                    GuildApplyData apply = new GuildApplyData();
                    apply.uid = p.Uid;
                    apply.username = p.Role.rolename;
                    apply.guildidx = g.Info.guildidx;
                    apply.applytime = World.Now();
                    apply.mclv = p.Role.mclevel;
                    g.Applies.Add(apply);
                }
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_GUILD_REVIEW, (body, session) =>
            {
                Player p = session.Player;
                GuildReview_Request req = Server.Read<GuildReview_Request>(body);
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                GuildApplyData apply = g == null || p.Guild.guildpost != 4 ? null : g.Applies.Find(a => a.uid == req.uid);
                if (apply == null)
                    return Server.Error(LoginChain.Failed);
                g.Applies.Remove(apply);
                Player applicant = Role(w, req.uid);
                if (req.deal != 1 || applicant.Guild.guildidx != 0)
                    return Server.Reply(new GuildMemberData());
                w.JoinGuild(g, applicant, 1);
                return Server.Reply(Member(w, applicant));
            });
            // Founding: a name of 3 to 11 letters or digits not taken (1818), the VIP level, gold and tokens of the CreateUnion settings.
            s.Register(NetProtocol.CP_CREATE_GUILD, (body, session) =>
            {
                Player p = session.Player;
                string name = Server.Read<CreateGuild_Request>(body).guildname ?? string.Empty;
                if (w.Guilds.Exists(g => g.Info.guildname == name))
                    return Server.Error(GuildNameTaken);
                if (p == null || p.Role == null || p.Guild.guildidx != 0 || p.Role.viplevel < Config.Int(Config.Setting1("CreateUnionVIP"), "Value")
                    || !System.Text.RegularExpressions.Regex.IsMatch(name, "^([一-龥]|[a-zA-Z0-9]){3,11}$"))
                    return Server.Error(LoginChain.Failed);
                ItemData_Response gold = p.Items.Find(i => i.templateidx == w.GoldTid);
                ItemData_Response token = p.Items.Find(i => i.templateidx == w.TokenTid);
                int goldCost = Config.Int(Config.Setting1("CreateUnionGold"), "Value"), tokenCost = Config.Int(Config.Setting1("CreateUnionToken"), "Value");
                if (gold == null || gold.itemnum < goldCost || token == null || token.itemnum < tokenCost)
                    return Server.Error(LoginChain.Failed);
                gold.itemnum -= goldCost;
                token.itemnum -= tokenCost;
                return Server.Reply(w.FoundGuild(p, name).Info);
            });
            s.Register(NetProtocol.CP_LOAD_GUILDMEMBER, (body, session) =>
            {
                Guild g = session.Player == null ? null : w.FindGuild(session.Player.Guild.guildidx);
                if (g == null)
                    return Server.Error(LoginChain.Failed);
                GuildMemberList list = new GuildMemberList();
                foreach (int uid in g.Members)
                    list.list.Add(Member(w, Role(w, uid)));
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_GUILD_NOTICE, (body, session) =>
            {
                Guild g = session.Player == null ? null : w.FindGuild(session.Player.Guild.guildidx);
                if (g == null || session.Player.Guild.guildpost != 4)
                    return Server.Error(LoginChain.Failed);
                g.Info.notice = Server.Read<GuildNotice_Request>(body).notice;
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_LOAD_GUILDLOG, (body, session) =>
            {
                Guild g = session.Player == null ? null : w.FindGuild(session.Player.Guild.guildidx);
                GuildLog_Request req = Server.Read<GuildLog_Request>(body);
                if (g == null)
                    return Server.Error(LoginChain.Failed);
                GuildLogList list = new GuildLogList();
                for (int i = Math.Max(req.idx, 0); i < g.Logs.Count && i < req.idx + req.num; i++)
                    list.list.Add(g.Logs[i]);
                return Server.Reply(list);
            });
            // Leaving: a member goes; the president's leaving disbands the guild.
            s.Register(NetProtocol.CP_EXIT_GUILD, (body, session) =>
            {
                Player p = session.Player;
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                if (g == null || p.Guild.guildpost == 4)
                    return Server.Error(LoginChain.Failed);
                g.Members.Remove(p.Uid);
                g.Info.memnum = g.Members.Count;
                p.Guild = new RoleGuild_Response();
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_DISBAND_GUILD, (body, session) =>
            {
                Player p = session.Player;
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                if (g == null || p.Guild.guildpost != 4)
                    return Server.Error(LoginChain.Failed);
                foreach (int uid in g.Members)
                    Role(w, uid).Guild = new RoleGuild_Response();
                w.Guilds.Remove(g);
                return Server.Reply(null);
            });
            // The shop: each ware's stock today is its UnionShopItem row's count at the shop's level less what was bought
            // today; a ware unlocked at the shop's level is bought for its price in the buyer's contribution. Its upgrade
            // takes the guild experience of its level's UnionShopExp row (a president's, below the top level).
            s.Register(NetProtocol.CP_LOAD_GUILDSHOPDATA, (body, session) =>
            {
                Guild g = session.Player == null ? null : w.FindGuild(session.Player.Guild.guildidx);
                if (g == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(Shop(g));
            });
            s.Register(NetProtocol.CP_BUY_GUILDSHOPITEM, (body, session) =>
            {
                Player p = session.Player;
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                GuildShopData want = Server.Read<GuildShopData>(body);
                Dictionary<string, object> ware = Config.Row("UnionShopItem", want.templateidx);
                GuildShopData stock = g == null ? null : Shop(g).list.Find(d => d.templateidx == want.templateidx);
                int cost = Config.Int(ware, "NeedContribution") * want.num;
                if (stock == null || want.num <= 0 || Config.Int(ware, "UnlockLevel") > g.ShopLevel || stock.num < want.num || p.Guild.contribution < cost)
                    return Server.Error(LoginChain.Failed);
                p.Guild.contribution -= cost;
                p.Guild.consumecb += cost;
                int bought;
                g.ShopBought.TryGetValue(want.templateidx, out bought);
                g.ShopBought[want.templateidx] = bought + want.num;
                ItemList_Response paid = new ItemList_Response();
                paid.list.Add(w.Give(p, Config.Int(ware, "ShopItemID"), want.num));
                return Server.Reply(paid);
            });
            s.Register(NetProtocol.CP_UPDATE_GUILDSHOP, (body, session) =>
            {
                Player p = session.Player;
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                int cost = Config.Int(Config.Find("UnionShopExp", "UnionShopLevel", g == null ? 0 : g.ShopLevel), "UnionShopExp");
                if (g == null || p.Guild.guildpost != 4 || Config.Int("SELECT MAX(UnionShopLevel) FROM UnionShopExp") <= g.ShopLevel || g.Info.guildexp < cost)
                    return Server.Error(LoginChain.Failed);
                g.Info.guildexp -= cost;
                g.ShopLevel++;
                return Server.Reply(Shop(g));
            });
            // Gifts: each item given adds its guild experience and the giver's contribution.
            s.Register(NetProtocol.CP_DONATE_GUILD, (body, session) =>
            {
                Player p = session.Player;
                Guild g = p == null ? null : w.FindGuild(p.Guild.guildidx);
                List<GuildDonate_Request> gifts = Server.Read<GuildDonate_List>(body).list;
                if (g == null || gifts.Count == 0)
                    return Server.Error(LoginChain.Failed);
                List<int> rows = new List<int>();
                foreach (GuildDonate_Request gift in gifts)
                {
                    int row = 0;
                    while (row < GuildGifts.GetLength(0) && GuildGifts[row, 0] != gift.tid)
                        row++;
                    ItemData_Response stack = row == GuildGifts.GetLength(0) ? null : p.Stack(GuildGifts[row, 1]);
                    if (stack == null || gift.num <= 0 || stack.itemnum < gift.num)
                        return Server.Error(LoginChain.Failed);
                    rows.Add(row);
                }
                for (int i = 0; i < gifts.Count; i++)
                {
                    p.Take(p.Stack(GuildGifts[rows[i], 1]), gifts[i].num);
                    g.Info.guildexp += GuildGifts[rows[i], 2] * gifts[i].num;
                    p.Guild.contribution += GuildGifts[rows[i], 3] * gifts[i].num;
                }
                return Server.Reply(g.Info);
            });
        }

        static void RegisterFriends(Server s, World w)
        {
            s.Register(NetProtocol.CP_LOAD_FRIEND, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                RoleFriendInfo info = new RoleFriendInfo();
                info.friends = new SimpleRole_List();
                foreach (int uid in p.Friends)
                    info.friends.list.Add(w.Simple(Role(w, uid), p));
                info.praise_count = p.Praised.Count;
                info.praised_friend.AddRange(p.Praised);
                info.bepraise_count = p.BePraised;
                info.received_praise_reward_list.AddRange(p.PraiseRewardsTaken);
                info.friend_pvp_cdtime = p.FriendPvpTime;
                info.drop_list.AddRange(PraiseDrops(w, p, false));
                return Server.Reply(info);
            });
            // Search by name, and the recommended roles: every other role not yet a friend.
            s.Register(NetProtocol.CP_FIND_ROLE, (body, session) =>
            {
                Player found = w.RoleNamed(Server.Read<CreateRole_Request>(body).name);
                if (session.Player == null || found == null)
                    return Server.Error(NoRole);
                SimpleRole_List list = new SimpleRole_List();
                list.list.Add(w.Simple(found, session.Player));
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_SEEK_ROLE, (body, session) =>
            {
                Player p = session.Player;
                SimpleRole_List list = new SimpleRole_List();
                foreach (Player other in w.Roles())
                {
                    if (p != null && other != p && !p.Friends.Contains(other.Uid))
                        list.list.Add(w.Simple(other, p));
                }
                return list.list.Count == 0 ? Server.Error(NoRole) : Server.Reply(list);
            });
            s.Register(NetProtocol.CP_ADD_FRIEND, (body, session) =>
            {
                Player p = session.Player;
                int uid = Server.Read<ChatProtocol.RoleUid_Request>(body).uid;
                if (p == null || Role(w, uid) == null || uid == p.Uid || p.Friends.Contains(uid))
                    return Server.Error(LoginChain.Failed);
                p.Friends.Add(uid);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_DEL_FRIEND, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || !p.Friends.Remove(Server.Read<ChatProtocol.RoleUid_Request>(body).uid))
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(null);
            });
            // Energy taken from friends: FriendEnergy a take, once a friend every FriendCD minutes; the day's takes earn the gift.
            s.Register(NetProtocol.CP_LOAD_FRIENDSENERGY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null)
                    return Server.Error(LoginChain.Failed);
                FriendEnergyData data = new FriendEnergyData();
                data.getcount = p.EnergyCount;
                data.isaward = p.EnergyGiftTaken ? 1 : 0;
                return Server.Reply(data);
            });
            s.Register(NetProtocol.CP_GET_FRIENDSENERGY, (body, session) =>
            {
                Player p = session.Player;
                int uid = Server.Read<FriendEnergy_Request>(body).uid;
                if (p == null || !p.Friends.Contains(uid))
                    return Server.Error(LoginChain.Failed);
                FriendEnergy_Response taken = new FriendEnergy_Response();
                taken.uid = uid;
                int last;
                if (p.EnergyTaken.TryGetValue(uid, out last) && World.Now() - last < Config.Int(Config.Setting1("FriendCD"), "Value") * 60)
                {
                    taken.updatetime = last;
                    return new KeyValuePair<ushort, object>(EnergyNotYet, taken);
                }
                taken.updatetime = p.EnergyTaken[uid] = World.Now();
                p.EnergyCount++;
                w.Give(p, w.EnergyTid, Config.Int(Config.Setting1("FriendEnergy"), "Value"));
                w.FriendLog(p, Role(w, uid), 1);
                return Server.Reply(taken);
            });
            s.Register(NetProtocol.CP_AWARD_FRIENDSENERGY, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.EnergyGiftTaken || p.EnergyCount < EnergyGiftCount)
                    return Server.Error(LoginChain.Failed);
                p.EnergyGiftTaken = true;
                ItemList_Response got = new ItemList_Response();
                got.list.Add(w.Give(p, w.GoldTid, EnergyGiftGold));
                return Server.Reply(got);
            });
            // Praise: once a friend, for FriendPraiseCost gold (the client takes it off its count itself), and the praiser
            // gets PraiseGold back (the reward popup shows it); the praised role counts it towards its praise rewards.
            s.Register(NetProtocol.CP_ROLE_PRAISE, (body, session) =>
            {
                Player p = session.Player;
                int uid = Server.Read<Praise_Request>(body).uid;
                if (p == null || !p.Friends.Contains(uid) || p.Praised.Contains(uid)
                    || !p.Take(p.Stack(w.GoldTid), Config.Int(Config.Setting1("FriendPraiseCost"), "Value")))
                    return Server.Error(LoginChain.Failed);
                p.Praised.Add(uid);
                Player praised = Role(w, uid);
                praised.BePraised++;
                w.FriendLog(p, praised, 3);
                ItemList_Response thanks = new ItemList_Response();
                thanks.list.Add(w.Give(p, w.GoldTid, PraiseGold));
                return Server.Reply(thanks);
            });
            s.Register(NetProtocol.CP_RECV_PRAISE_REWARD, (body, session) =>
            {
                Player p = session.Player;
                int id = Server.Read<RecvPraiseReward_Request>(body).reward_idx;
                FriendPraiseDropInfo drop = p == null ? null : PraiseDrops(w, p, false).Find(d => d.reward_idx == id);
                if (drop == null || p.BePraised < Config.Int(Config.Row("FriendPraise", id), "NeedNum") || p.PraiseRewardsTaken.Contains(id))
                    return Server.Error(LoginChain.Failed);
                p.PraiseRewardsTaken.Add(id);
                ItemList_Response got = new ItemList_Response();
                got.list.Add(w.Give(p, drop.itemid, drop.itemnum));
                return Server.Reply(got);
            });
            // The praise rewards dealt anew for the FriendPraiseRefresh setting's tokens (the client takes them off its count
            // itself); the reply is the new list.
            s.Register(NetProtocol.CP_REFRESH_PRAISE_REWARD, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || !p.Take(p.Stack(w.TokenTid), Config.Int(Config.Setting1("FriendPraiseRefresh"), "Value")))
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(PraiseDrops(w, p, true));
            });
            s.Register(NetProtocol.CP_LOAD_FRIEND_LOG, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                FriendLog_List logs = new FriendLog_List();
                logs.log_list.AddRange(session.Player.FriendLogs);
                return Server.Reply(logs);
            });
            // A friend fight: entered against a friend (within the cooldown for FriendClearCD tokens, as the line-up's start
            // asks the player to pay, refused when too few); its result (1 a win) is written in both friend logs (type 2, the
            // result its val), and a win pays the fight's level (130021001) RewardGold for the FriendFightItem it uses up.
            s.Register(NetProtocol.CP_FRIEND_PVP_ENTER, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null || !p.Friends.Contains(Server.Read<FriendPvPEnter_Request>(body).targetuid))
                    return Server.Error(LoginChain.Failed);
                if (World.Now() - p.FriendPvpTime < Config.Int("SELECT Value FROM Setting1 WHERE Key = 'FriendFightCD'")
                    && !p.Spend(w.TokenTid, Config.Int("SELECT Value FROM Setting1 WHERE Key = 'FriendClearCD'")))
                    return Server.Error(LoginChain.Failed);
                p.FriendPvpTime = World.Now();
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_FRIEND_PVP_RESULT, (body, session) =>
            {
                Player p = session.Player;
                FriendPvPResult_Request req = Server.Read<FriendPvPResult_Request>(body);
                Player friend = w.RoleOf(req.targetuid);
                if (p == null || p.Role == null || friend == null || !p.Friends.Contains(friend.Uid))
                    return Server.Error(LoginChain.Failed);
                w.FriendLog(p, friend, 2);
                p.FriendLogs[p.FriendLogs.Count - 1].val = req.result;
                ItemList_Response paid = new ItemList_Response();
                int item = Config.Int("SELECT Value FROM Setting1 WHERE Key = 'FriendFightItem'");
                int num = Config.Int("SELECT Value FROM Setting1 WHERE Key = 'FriendFightNum'");
                if (req.result == 1 && p.Count(item) >= num)
                {
                    p.Take(p.Stack(item), num);
                    paid.list.Add(w.Give(p, w.GoldTid, Config.Int("SELECT RewardGold FROM level WHERE ID = 130021001")));
                }
                return Server.Reply(paid);
            });
        }
    }
}
