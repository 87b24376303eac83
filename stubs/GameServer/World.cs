// Stand-in for the game server's store: the accounts, roles, heroes and line-ups it holds, in memory.
using System;
using System.Collections.Generic;
using Cmd;

namespace GameServer
{
    /// <summary>One account and, once created, its role with what it owns.</summary>
    public partial class Player
    {
        public int Uid;
        public string UserName;
        public string Password;
        public int Ticket;
        public Role_Reponse Role;
        public List<Hero_Response> Heroes = new List<Hero_Response>();
        public Dictionary<TeamType, Team_Response> Teams = new Dictionary<TeamType, Team_Response>();
        /// <summary>The bag: every item the role owns, worn ones with the wearer's herotid.</summary>
        public List<ItemData_Response> Items = new List<ItemData_Response>();
        /// <summary>The quests taken and not yet rewarded, and the ids of those finished.</summary>
        public TaskList Tasks = new TaskList();
        /// <summary>The counters the achievements are judged by (days logged in a row, ...).</summary>
        public AchieveDetailData Achieve = new AchieveDetailData();
        /// <summary>The challenge (arcade) progress.</summary>
        public ProGrd_Response Arcade = new ProGrd_Response();
    }

    public partial class World
    {
        /// <summary>The servers offered in the server list; CP_READY_LOGIN sends the client to Host:Port.</summary>
        public List<Balance_Reponse.Server> Servers = new List<Balance_Reponse.Server>();
        public string Host = "127.0.0.1";
        public int Port;
        /// <summary>Minutes west of UTC, sent at logic-server login.</summary>
        public int TimeZoneMinutesWest;
        /// <summary>The hero a new role starts with (the DefaultHeroID setting of the shipped config data).</summary>
        public int StartHeroTid { get { return Config.Int(Config.Setting1("DefaultHeroID"), "Value"); } }
        /// <summary>The weapon the start hero wears in a new role (a type-1 item of the shipped config data).</summary>
        public int StartWeaponTid = 1001;
        /// <summary>The money items (type 10 of the shipped config data: gold, token, energy) a new role holds.</summary>
        public int GoldTid = 120600001, TokenTid = 120601001, EnergyTid = 120602001;
        /// <summary>A new role's energy: the DefaultEnergy setting of the shipped config data.</summary>
        public int StartEnergy { get { return Config.Int(Config.Setting1("DefaultEnergy"), "Value"); } }

        public readonly Dictionary<int, Player> Players = new Dictionary<int, Player>();
        int m_NextUid = 10001;
        int m_NextTicket = 1;
        int m_NextItem = 1;

        public Player FindByName(string userName)
        {
            foreach (Player p in Players.Values)
            {
                if (p.UserName == userName)
                    return p;
            }
            return null;
        }

        public Player Add(string userName, string password)
        {
            Player p = new Player();
            p.Uid = m_NextUid++;
            p.UserName = userName;
            p.Password = password;
            Players.Add(p.Uid, p);
            return p;
        }

        public int NewTicket()
        {
            return m_NextTicket++;
        }

        /// <summary>A new item in the role's bag (worn by hero <paramref name="herotid"/>, 0: none).</summary>
        public ItemData_Response AddItem(Player p, int templateidx, int num, int herotid)
        {
            ItemData_Response item = new ItemData_Response();
            // A stack (an item that overlays) is known by its template, as the client's screens look stacks up; a piece
            // by a number of its own.
            item.itemidx = Items.Config("Item", "ID", templateidx, "Overlay") == 1 ? templateidx : m_NextItem++;
            item.templateidx = templateidx;
            item.itemnum = num;
            item.uid = p.Uid;
            item.herotid = herotid;
            // A hole that the Item row does not open is -1, an open one 0 (empty), as the client's ItemData reads them.
            item.hole_1 = Items.Config("Item", "ID", templateidx, "Hole1") == 0 ? -1 : 0;
            item.hole_2 = Items.Config("Item", "ID", templateidx, "Hole2") == 0 ? -1 : 0;
            item.hole_3 = Items.Config("Item", "ID", templateidx, "Hole3") == 0 ? -1 : 0;
            p.Items.Add(item);
            return item;
        }

        /// <summary>
        /// A new role: level 1, head icon 1, newbie step 0, the start hero alone in the normal line-up wearing the start weapon,
        /// its money items (no gold or tokens, full energy), its login-reward record (first day, nothing taken) and
        /// the challenge progress stamped now.
        /// </summary>
        public void CreateRole(Player p, string name)
        {
            p.Role = new Role_Reponse();
            p.Role.rolename = name;
            p.Role.mclevel = 1;
            // The head icon of the first MercenaryHead row, unlocked, as the stand-in's own roles wear it.
            p.Role.avatar = 1;
            p.Avatars.avatar_list.Add(p.Role.avatar);
            AddHero(p, StartHeroTid);
            Team_Response team = new Team_Response();
            team.sit_1 = StartHeroTid;
            p.Teams[TeamType.TEAM_TYPE_NORMAL] = team;
            AddItem(p, StartWeaponTid, 1, StartHeroTid);
            AddItem(p, GoldTid, 0, 0);
            AddItem(p, TokenTid, 0, 0);
            AddItem(p, EnergyTid, StartEnergy, 0);
            p.Role.login_reward = new LoginRewardData();
            p.Role.login_reward.logincontinuous = 1;
            p.Role.login_reward.updatetime = Now();
            p.Arcade.updatetime = Now();
        }
    }
}
