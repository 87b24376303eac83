// Stand-in for the game server's answers to the heroes (F6, F9-F14),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public partial class World
    {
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

    public static class Heroes
    {
        public static void Register(Server s)
        {
        }
    }
}
