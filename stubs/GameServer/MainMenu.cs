// Stand-in for the game server's answers to the main menu's first loads (MenuGameState.updateInformation): the bag,
// the quests, the challenge progress and the achievement counters, each answered from the player's state in the World.
// The menu waits for these replies' "system initialised" notifications; the other loads it sends keep the empty reply.
using System;
using Cmd;
using Net;

namespace GameServer
{
    public static class MainMenu
    {
        public static void Register(Server s)
        {
            s.Register(NetProtocol.CP_LOAD_ITEM, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                ItemList_Response bag = new ItemList_Response();
                bag.list.AddRange(session.Player.Items);
                return Server.Reply(bag);
            });
            s.Register(NetProtocol.CP_LOAD_TASK, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(session.Player.Tasks);
            });
            s.Register(NetProtocol.CP_LOAD_PROGRD, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                return Server.Reply(session.Player.Arcade);
            });
            // A login on a new day counts a day in a row when the last was yesterday, else starts again at one.
            s.Register(NetProtocol.CP_LOAD_ACHIEVEDETAIL, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(LoginChain.Failed);
                AchieveDetailData a = session.Player.Achieve;
                DateTime today = DateTime.UtcNow.Date;
                DateTime last = DateTimeOffset.FromUnixTimeSeconds(a.logintime).UtcDateTime.Date;
                if (a.logintime == 0 || last != today)
                {
                    a.logincontinuous = a.logintime != 0 && last == today.AddDays(-1) ? a.logincontinuous + 1 : 1;
                    a.logintime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                }
                return Server.Reply(a);
            });
        }
    }
}
