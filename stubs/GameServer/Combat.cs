// Stand-in for the game server's answers to the combat reports and level commands (C1-C6, F37),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class Combat
    {
        public static void Register(Server s)
        {
        }
    }
}
