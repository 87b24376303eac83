// Stand-in for the game server's answers to the social, quests, events, payments and settings (F22-F32, F34, F38),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class SocialQuests
    {
        public static void Register(Server s)
        {
        }
    }
}
