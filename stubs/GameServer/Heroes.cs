// Stand-in for the game server's answers to the heroes (F6, F9-F14),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class Heroes
    {
        public static void Register(Server s)
        {
        }
    }
}
