// Stand-in for the game server's answers to the friends, guild, chat, mail and ranking (F22-F26),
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
        /// <summary>The mails not yet taken, oldest first; a role's first load finds the welcome mail.</summary>
        public List<Email_Response> Mails;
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
        /// <summary>The friend log (FriendReportPanel): energy taken (1) and praise (3), either way.</summary>
        public List<FriendLog> FriendLogs = new List<FriendLog>();
    }

    public partial class World
    {
        /// <summary>The roles the stand-in holds, by name: the mail senders, the friends to find, the rank entries.</summary>
        public static readonly string[] Others = { "Aldric", "Brina", "Corwin" };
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

        /// <summary>Adds <paramref name="num"/> to the role's stack of an item (a new stack when it has none) and gives the change, as the client adds it.</summary>
        public ItemData_Response Give(Player p, int templateidx, int num)
        {
            ItemData_Response stack = p.Items.Find(i => i.templateidx == templateidx && i.herotid == 0) ?? AddItem(p, templateidx, 0, 0);
            stack.itemnum += num;
            ItemData_Response change = new ItemData_Response();
            change.itemidx = stack.itemidx;
            change.templateidx = templateidx;
            change.itemnum = num;
            return change;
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
            to.Mails.Add(mail);
            return mail;
        }
    }

    public static class Social
    {
        /// <summary>Gold, the money item of the shipped config rows.</summary>
        public const int GoldTid = 120600001;

        public static void Register(Server s)
        {
            World w = s.World;
            foreach (string name in World.Others)
                w.CreateRole(w.Add(name, Guid.NewGuid().ToString()), name);

            RegisterFriends(s, w);

            // Mail: the list of mails not taken; taking one gives its attachment and removes it.
            s.Register(NetProtocol.CP_LOAD_EMAIL, (body, session) =>
            {
                Player p = session.Player;
                if (p == null || p.Role == null)
                    return Server.Error(LoginChain.Failed);
                if (p.Mails == null)
                {
                    p.Mails = new List<Email_Response>();
                    w.NewMail(p, w.FindByName(World.Others[0]), "Welcome", "A gift for you.", Social.GoldTid, w.WelcomeGold);
                }
                EmailList_Response list = new EmailList_Response();
                list.list.AddRange(p.Mails);
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_EMAIL_ITEMS, (body, session) =>
            {
                Player p = session.Player;
                string idx = Server.Read<EmailIdx_Request>(body).emailidx;
                Email_Response mail = p == null || p.Mails == null ? null : p.Mails.Find(m => m.emailidx == idx);
                if (mail == null)
                    return Server.Error(LoginChain.Failed);
                p.Mails.Remove(mail);
                ItemList_Response got = new ItemList_Response();
                foreach (EmailItem_Response item in mail.list)
                    got.list.Add(w.Give(p, item.templateidx, item.itemnum));
                return Server.Reply(got);
            });
        }

        /// <summary>CP_FIND_ROLE / CP_SEEK_ROLE: no such role (the client shows that the name is unknown).</summary>
        public const ushort NoRole = 1051;
        /// <summary>CP_GET_FRIENDSENERGY before the friend's cool-down (FriendCD minutes) is over.</summary>
        public const ushort EnergyNotYet = 1405;
        /// <summary>Settings of the shipped config rows (Setting1): FriendCD minutes, FriendEnergy, FriendPraiseCost gold.</summary>
        public const int FriendCD = 60, FriendEnergy = 2, FriendPraiseCost = 100, EnergyTid = 120602001;
        /// <summary>Energy takes a day that earn the gift (FriendPanelUIScript's count), and the gift's gold.</summary>
        public const int EnergyGiftCount = 25, EnergyGiftGold = 50, PraiseGold = 10;
        /// <summary>The praise rewards of f_social.sql's FriendPraise rows: id, praises needed, gold given.</summary>
        public static readonly int[,] PraiseRewards = { { 110003001, 1, 50 }, { 110003002, 3, 100 }, { 110003003, 5, 200 } };

        static Player Role(World w, int uid)
        {
            Player p;
            return w.Players.TryGetValue(uid, out p) && p.Role != null ? p : null;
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
                for (int i = 0; i < PraiseRewards.GetLength(0); i++)
                {
                    FriendPraiseDropInfo drop = new FriendPraiseDropInfo();
                    drop.reward_idx = PraiseRewards[i, 0];
                    drop.itemid = Social.GoldTid;
                    drop.itemnum = PraiseRewards[i, 2];
                    info.drop_list.Add(drop);
                }
                return Server.Reply(info);
            });
            // Search by name, and the recommended roles: every other role not yet a friend.
            s.Register(NetProtocol.CP_FIND_ROLE, (body, session) =>
            {
                Player found = w.FindByName(Server.Read<CreateRole_Request>(body).name);
                if (session.Player == null || found == null || found.Role == null)
                    return Server.Error(NoRole);
                SimpleRole_List list = new SimpleRole_List();
                list.list.Add(w.Simple(found, session.Player));
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_SEEK_ROLE, (body, session) =>
            {
                Player p = session.Player;
                SimpleRole_List list = new SimpleRole_List();
                foreach (Player other in w.Players.Values)
                {
                    if (p != null && other != p && other.Role != null && !p.Friends.Contains(other.Uid))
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
                if (p.EnergyTaken.TryGetValue(uid, out last) && World.Now() - last < FriendCD * 60)
                {
                    taken.updatetime = last;
                    return new KeyValuePair<ushort, object>(EnergyNotYet, taken);
                }
                taken.updatetime = p.EnergyTaken[uid] = World.Now();
                p.EnergyCount++;
                w.Give(p, EnergyTid, FriendEnergy);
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
                got.list.Add(w.Give(p, Social.GoldTid, EnergyGiftGold));
                return Server.Reply(got);
            });
            // Praise: once a friend, for FriendPraiseCost gold (the client takes it off its count itself), and the praiser
            // gets PraiseGold back (the reward popup shows it); the praised role counts it towards its praise rewards.
            s.Register(NetProtocol.CP_ROLE_PRAISE, (body, session) =>
            {
                Player p = session.Player;
                int uid = Server.Read<Praise_Request>(body).uid;
                ItemData_Response gold = p == null ? null : p.Items.Find(i => i.templateidx == Social.GoldTid);
                if (gold == null || gold.itemnum < FriendPraiseCost || !p.Friends.Contains(uid) || p.Praised.Contains(uid))
                    return Server.Error(LoginChain.Failed);
                gold.itemnum -= FriendPraiseCost;
                p.Praised.Add(uid);
                Player praised = Role(w, uid);
                praised.BePraised++;
                w.FriendLog(p, praised, 3);
                ItemList_Response thanks = new ItemList_Response();
                thanks.list.Add(w.Give(p, Social.GoldTid, PraiseGold));
                return Server.Reply(thanks);
            });
            s.Register(NetProtocol.CP_RECV_PRAISE_REWARD, (body, session) =>
            {
                Player p = session.Player;
                int id = Server.Read<RecvPraiseReward_Request>(body).reward_idx;
                for (int i = 0; p != null && i < PraiseRewards.GetLength(0); i++)
                {
                    if (PraiseRewards[i, 0] != id || p.BePraised < PraiseRewards[i, 1] || p.PraiseRewardsTaken.Contains(id))
                        continue;
                    p.PraiseRewardsTaken.Add(id);
                    ItemList_Response got = new ItemList_Response();
                    got.list.Add(w.Give(p, Social.GoldTid, PraiseRewards[i, 2]));
                    return Server.Reply(got);
                }
                return Server.Error(LoginChain.Failed);
            });
            s.Register(NetProtocol.CP_LOAD_FRIEND_LOG, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                FriendLog_List logs = new FriendLog_List();
                logs.log_list.AddRange(session.Player.FriendLogs);
                return Server.Reply(logs);
            });
        }
    }
}
