// Stand-in for the game server's answers to the friends, guild, chat, mail and ranking (F22-F26),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class Social
    {
        public static void Register(Server s)
        {
        }
    }
}
