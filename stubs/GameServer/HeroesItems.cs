// Stand-in for the game server's answers to the heroes, items and shops (F3, F5-F14, F33, F35),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class HeroesItems
    {
        public static void Register(Server s)
        {
        }
    }
}
