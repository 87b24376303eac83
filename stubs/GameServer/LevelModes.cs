// Stand-in for the game server's answers to the level modes (F15-F21),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class LevelModes
    {
        public static void Register(Server s)
        {
        }
    }
}
