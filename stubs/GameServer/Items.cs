// Stand-in for the game server's answers to the profile, bag, forge, jewels, shops and mine (F3, F5, F7, F8, F33, F35),
// each computed from the request and the role's state in the World.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class Items
    {
        public static void Register(Server s)
        {
        }
    }
}
