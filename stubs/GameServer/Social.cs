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
    }

    public partial class World
    {
        /// <summary>The roles the stand-in holds, by name: the mail senders, the friends to find, the rank entries.</summary>
        public static readonly string[] Others = { "Aldric", "Brina", "Corwin" };
        /// <summary>The gold that the welcome mail carries.</summary>
        public int WelcomeGold = 100;
        int m_NextMail = 1;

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
            mail.timestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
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
    }
}
