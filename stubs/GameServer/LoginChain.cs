// Stand-in for the game server's login and logic answers: the commands the client sends from login to
// the main scene (account/guest/platform login, server list, logic-server login, role, heroes, team)
// and the heart beat, each answered from the session and the World; payments are refused (unpaid).
using System;
using System.Collections.Generic;
using ClientProtocol;
using Cmd;
using Net;

namespace GameServer
{
    public static class LoginChain
    {
        /// <summary>The server's refusal (bad password, bad ticket, no such role): any non-zero number is a failure to the client.</summary>
        public const ushort Failed = 1;
        /// <summary>CP_REGISTER_AC with a name that is taken; the client shows its alert for 1002.</summary>
        public const ushort NameTaken = 1002;

        public static void Register(Server s)
        {
            // Billing: the stand-in never confirms a payment, so a purchase stays unpaid.
            s.Register(NetProtocol.CP_PLATFORM_PAY, (body, session) => Server.Error(Failed));
            s.Register(NetProtocol.CP_PLATFORM_CHECK, (body, session) => Server.Error(Failed));
            s.Register(NetProtocol.CP_ORDERS_CHECK, (body, session) => Server.Error(Failed));
            World w = s.World;
            Balance_Reponse.Server srv = new Balance_Reponse.Server();
            srv.sid = 1;
            srv.state = 1;
            srv.name = "Local";
            w.Servers.Add(srv);

            s.Register(NetProtocol.CP_REGISTER_AC, (body, session) =>
            {
                Register_Request req = Server.Read<Register_Request>(body);
                if (w.FindByName(req.username) != null)
                    return Server.Error(NameTaken);
                w.Add(req.username, req.password);
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_LOGIN_AC, (body, session) =>
            {
                LoginAC_Request req = Server.Read<LoginAC_Request>(body);
                Player p = w.FindByName(req.username);
                if (p == null || p.Password != req.password)
                    return Server.Error(Failed);
                return LoggedIn(session, p);
            });
            s.Register(NetProtocol.CP_LOGIN_VISITOR, (body, session) =>
            {
                LoginVisitor_Request req = Server.Read<LoginVisitor_Request>(body);
                Player p = w.FindByName(req.deviceid) ?? w.Add(req.deviceid, string.Empty);
                return LoggedIn(session, p);
            });
            // The device's guest becomes the account (its role kept): a name and password in place of the device id.
            s.Register(NetProtocol.CP_BINDING_VISITOR, (body, session) =>
            {
                BindingVisitor_Request req = Server.Read<BindingVisitor_Request>(body);
                Player p = w.FindByName(req.deviceid);
                if (p == null)
                    return Server.Error(Failed);
                if (w.FindByName(req.username) != null)
                    return Server.Error(NameTaken);
                p.UserName = req.username;
                p.Password = req.password;
                return LoggedIn(session, p);
            });
            s.Register(NetProtocol.CP_PLATFORM_LOGIN, (body, session) =>
            {
                LoginPlatform req = Server.Read<LoginPlatform>(body);
                string name = req.formid + ":" + req.fromuid;
                Player p = w.FindByName(name) ?? w.Add(name, string.Empty);
                return LoggedIn(session, p);
            });
            s.Register(NetProtocol.CP_GET_SRVLIST, (body, session) =>
            {
                Balance_Reponse list = new Balance_Reponse();
                list.list.AddRange(w.Servers);
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_READY_LOGIN, (body, session) =>
            {
                LoginP_Request req = Server.Read<LoginP_Request>(body);
                Player p;
                if (!w.Players.TryGetValue(req.uid, out p) || req.uid != session.Uid)
                    return Server.Error(Failed);
                p.Ticket = w.NewTicket();
                LoginP_Reponse reply = new LoginP_Reponse();
                reply.ticket = p.Ticket;
                reply.host = w.Host;
                reply.port = w.Port;
                return Server.Reply(reply);
            });
            // The logic server: the client may come on a new connection, which the ticket binds to the account.
            s.Register(NetProtocol.CP_LOGIN_SRV, (body, session) =>
            {
                Login_Request req = Server.Read<Login_Request>(body);
                Player p;
                if (!w.Players.TryGetValue(req.uid, out p) || p.Ticket == 0 || p.Ticket != req.ticket)
                    return Server.Error(Failed);
                session.Uid = p.Uid;
                session.Player = p;
                // The 7-day login: a login on the day after the last one adds a day in a row (up to 7); a day missed starts again.
                LoginRewardData login = p.Role == null ? null : p.Role.login_reward;
                int days = login == null ? 0 : DaysInRow(login.logincontinuous, login.updatetime);
                if (days > 0)
                {
                    login.logincontinuous = Math.Min(days, 7);
                    login.updatetime = World.Now();
                }
                Login_Response reply = new Login_Response();
                reply.tz_minuteswest = w.TimeZoneMinutesWest;
                return Server.Reply(reply);
            });
            s.Register(NetProtocol.CP_GET_ROLE, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(Failed);
                return Server.Reply(session.Player.Role);
            });
            // A new role takes a name no other role has (else 1053, Items.NameTaken, which the client shows).
            s.Register(NetProtocol.CP_CREATE_ROLE, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Failed);
                string name = Server.Read<CreateRole_Request>(body).name;
                if (session.Player.Role == null)
                {
                    foreach (Player other in w.Players.Values)
                    {
                        if (other.Role != null && other.Role.rolename == name)
                            return Server.Error(Items.NameTaken);
                    }
                    w.CreateRole(session.Player, name);
                }
                return Server.Reply(session.Player.Role);
            });
            s.Register(NetProtocol.CP_GET_HEROS, (body, session) =>
            {
                if (session.Player == null)
                    return Server.Error(Failed);
                HeroList_Response list = new HeroList_Response();
                list.list.AddRange(session.Player.Heroes);
                return Server.Reply(list);
            });
            s.Register(NetProtocol.CP_SET_NEWBIES, (body, session) =>
            {
                if (session.Player == null || session.Player.Role == null)
                    return Server.Error(Failed);
                session.Player.Role.newbies = Server.Read<Count_Request>(body).num;
                return Server.Reply(null);
            });
            s.Register(NetProtocol.CP_HEART_BEAT, (body, session) =>
            {
                HeartBeat_Response beat = new HeartBeat_Response();
                beat.srv_time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return Server.Reply(beat);
            });
        }

        static KeyValuePair<ushort, object> LoggedIn(Session session, Player p)
        {
            session.Uid = p.Uid;
            session.Player = p;
            LoginAC_Response reply = new LoginAC_Response();
            reply.uid = p.Uid;
            return Server.Reply(reply);
        }

        /// <summary>A login now on a count of days logged in a row, last counted at <paramref name="last"/> (0: never): 0 when
        /// today is counted already, else the new count (one more when the last was yesterday, else 1).</summary>
        internal static int DaysInRow(int count, int last)
        {
            long today = new DateTimeOffset(DateTime.UtcNow.Date).ToUnixTimeSeconds();
            return last >= today ? 0 : last != 0 && last >= today - 86400 ? count + 1 : 1;
        }
    }
}
