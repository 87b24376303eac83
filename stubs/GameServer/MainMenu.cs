// Stand-in for the game server's answers to the main menu's loads (MenuGameState.updateInformation, and those the
// menu's view sends on entry: energy, chat, world broadcast), each answered from the player's state in the World. The
// loads of an area (mail, sign-in, activities, guild, prayer, avatars, ...) answer here plainly with what the role holds
// in that area; the area's own file extends its state and answers.
using System;
using ChatProtocol;
using Cmd;
using Net;

namespace GameServer
{
    public partial class Player
    {
        public EmailList_Response Mails = new EmailList_Response();
        public ActivityList Activities = new ActivityList();
        public ActivityInfo_Response NewActivity = new ActivityInfo_Response();
        public RoleGuild_Response Guild = new RoleGuild_Response();
        /// <summary>The hero shop entries unlocked, as the client reads them ("3,7,12").</summary>
        public HeroLock_Data HeroLock = new HeroLock_Data();
        public BlessingList Blessings = new BlessingList();
        public RoleAvatarList Avatars = new RoleAvatarList();
        public AchieveList Achieves = new AchieveList();
        /// <summary>The purchases made (none: payments stay unpaid).</summary>
        public BusinessDataList Purchases = new BusinessDataList();
    }

    public partial class World
    {
        public BillboardList Billboard = new BillboardList();
        /// <summary>Seconds to the next energy point (the EnergyRecover setting of the shipped config data).</summary>
        public int EnergyRecover = 360;
    }

    public static class MainMenu
    {
        /// <summary>Answers a load with what the logged-in role holds.</summary>
        static void Load(Server s, NetProtocol cmd, Func<Player, object> state)
        {
            s.Register(cmd, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(state(session.Player));
            });
        }

        public static void Register(Server s)
        {
            World w = s.World;
            Load(s, NetProtocol.CP_LOAD_ACTIVITIES, p => p.Activities);
            Load(s, NetProtocol.CP_LOAD_ROLEGUILD, p => p.Guild);
            Load(s, NetProtocol.CP_LOAD_HEROLOCK, p => p.HeroLock);
            Load(s, NetProtocol.CP_ROLE_LOAD_AVATAR, p => p.Avatars);
            // The energy in the bag, and the time to its next point.
            Load(s, NetProtocol.CP_UPDATE_ENERGY, p =>
            {
                Energy_Response energy = new Energy_Response();
                ItemData_Response item = p.Items.Find(i => i.templateidx == w.EnergyTid);
                energy.energynum = item == null ? 0 : item.itemnum;
                energy.energytime = w.EnergyRecover;
                return energy;
            });
            s.Register(NetProtocol.CP_LOAD_ITEM, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                ItemList_Response bag = new ItemList_Response();
                bag.list.AddRange(session.Player.Items);
                return Server.Reply(bag);
            });
            s.Register(NetProtocol.CP_LOAD_TASK, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(session.Player.Tasks);
            });
            // A login on a new day counts a day in a row when the last was yesterday, else starts again at one.
            s.Register(NetProtocol.CP_LOAD_ACHIEVEDETAIL, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                AchieveDetailData a = session.Player.Achieve;
                int days = LoginChain.DaysInRow(a.logincontinuous, a.logintime);
                if (days > 0)
                {
                    a.logincontinuous = days;
                    a.logintime = World.Now();
                }
                return Server.Reply(a);
            });
        }
    }
}
