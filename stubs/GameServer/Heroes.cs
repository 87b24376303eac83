// Stand-in for the game server's answers to the heroes (F6, F9-F14),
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
        public Hero_Response FindHero(int herotid)
        {
            return Heroes.Find(h => h.herotid == herotid);
        }
    }

    public static class Heroes
    {
        /// <summary>A line-up refused: a seat holds a hero not owned or twice, or no seat is taken (NetErrorCode).</summary>
        public const ushort TeamInvalid = 1;

        public static void Register(Server s)
        {
            World w = s.World;
            // The line-up of the type asked for, with the seats open (F13; it also ends the login chain).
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
                if (seats.Count == 0)
                    return Server.Error(TeamInvalid);
                Team_Response saved = new Team_Response();
                saved.sit_1 = seats[0];
                saved.sit_2 = seats.Count > 1 ? seats[1] : 0;
                saved.sit_3 = seats.Count > 2 ? seats[2] : 0;
                saved.sit_4 = seats.Count > 3 ? seats[3] : 0;
                saved.type = team.type;
                p.Teams[team.type] = saved;
                return Server.Reply(null);
            });
            // The heroes' fighting values sent before a battle (EditRoleQueue.CommitHeroAttribute): taken as they are.
            s.Register(NetProtocol.CP_FTCAP_HEROS, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(null);
            });
        }
    }
}
