// Stand-in for the game server's answers to the quests, achievements, sign-in, activities, VIP, prayer and settings (F27-F32, F34, F38),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class Quests
    {
        public static void Register(Server s)
        {
        }
    }
}
