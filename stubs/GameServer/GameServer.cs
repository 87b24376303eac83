// Stand-in for the game server (the login server and the logic server the client reaches over TCP):
// a plain listener that speaks the client's framing (BelbeNex.AsynchronNet) and answers each command
// from a registry of functions over in-memory state (World), using the game's own message classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Net;
using ProtoBuf;

namespace GameServer
{
    /// <summary>What a command function answers: an error number and the reply message (null: empty body).</summary>
    public delegate KeyValuePair<ushort, object> Answer(byte[] request, Session session);

    /// <summary>One client connection: its session id (sent back in every header) and the account it logged in as.</summary>
    public class Session
    {
        public uint Id;
        public int Uid;
        public Player Player;
    }

    /// <summary>
    /// Listens on 127.0.0.1:port. Packets both ways are a 16-byte header (ushort length, command,
    /// error; byte encrypt, compress; uint session, index; little-endian) and the protobuf body.
    /// A reply carries the request's index, which is how the client matches it to what it sent and
    /// unlocks its one-at-a-time send queue (FENNENIANet).
    /// </summary>
    public class Server
    {
        public const int HeadLength = 16;

        /// <summary>The port listened on (0 given: the one the system picked, known after Start).</summary>
        public int Port;
        public readonly World World = new World();
        /// <summary>Replies with a longer body are sent zlib'd with the compress flag 1, which the client inflates.</summary>
        public int CompressAbove = 1024;

        readonly Dictionary<NetProtocol, Answer> m_Answers = new Dictionary<NetProtocol, Answer>();
        readonly List<KeyValuePair<NetProtocol, byte[]>> m_Received = new List<KeyValuePair<NetProtocol, byte[]>>();
        readonly List<TcpClient> m_Clients = new List<TcpClient>();
        TcpListener m_Listener;
        uint m_NextSession = 1;

        public Server(int port)
        {
            Port = port;
            LoginChain.Register(this);
            MainMenu.Register(this);
            Combat.Register(this);
            Heroes.Register(this);
            Items.Register(this);
            LevelModes.Register(this);
            Social.Register(this);
            Quests.Register(this);
        }

        /// <summary>Sets (or replaces) how a command is answered.</summary>
        public void Register(NetProtocol cmd, Answer answer)
        {
            lock (m_Answers)
                m_Answers[cmd] = answer;
        }

        /// <summary>Every request received so far, in order: command and body (null when empty).</summary>
        public List<KeyValuePair<NetProtocol, byte[]>> Received
        {
            get { lock (m_Received) return new List<KeyValuePair<NetProtocol, byte[]>>(m_Received); }
        }

        public void Start()
        {
            m_Listener = new TcpListener(IPAddress.Loopback, Port);
            m_Listener.Start();
            Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
            World.Port = Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (TcpClient c in m_Clients)
                    c.Close();
                m_Clients.Clear();
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    lock (m_Clients)
                        m_Clients.Add(client);
                    Session session = new Session();
                    session.Id = m_NextSession++;
                    Thread t = new Thread(() => Serve(client, session));
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch (SocketException)
            {
                // Stop closed the listener.
            }
            catch (InvalidOperationException)
            {
                // Stop closed the listener before it was waited on (or disposed it).
            }
        }

        void Serve(TcpClient client, Session session)
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[HeadLength];
            try
            {
                while (ReadFull(stream, head, HeadLength))
                {
                    ushort len = BitConverter.ToUInt16(head, 0);
                    ushort cmd = BitConverter.ToUInt16(head, 2);
                    uint index = BitConverter.ToUInt32(head, 12);
                    byte[] body = null;
                    if (len > 0)
                    {
                        body = new byte[len];
                        if (!ReadFull(stream, body, len))
                            break;
                    }
                    Handle(stream, session, (NetProtocol)cmd, body, index);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                // An answer that failed ends this connection, as a server's crashed session would.
                Console.WriteLine("GameServer: " + e);
            }
            client.Close();
        }

        static bool ReadFull(NetworkStream stream, byte[] buffer, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        void Handle(NetworkStream stream, Session session, NetProtocol cmd, byte[] body, uint index)
        {
            lock (m_Received)
                m_Received.Add(new KeyValuePair<NetProtocol, byte[]>(cmd, body));

            Answer answer;
            lock (m_Answers)
                m_Answers.TryGetValue(cmd, out answer);

            KeyValuePair<ushort, object> reply;
            if (answer == null)
            {
                // The client sends one request at a time and waits for its reply (FENNENIANet), so an
                // unanswered request would stall its queue until the timeout drops the link: a command
                // this stand-in has no answer for is refused, which the client's handlers take as the
                // server's failure.
                Console.WriteLine("GameServer: no answer for " + cmd + ", refused with error " + LoginChain.Failed);
                reply = Error(LoginChain.Failed);
            }
            else
            {
                lock (World)
                    reply = answer(body, session);
            }
            Send(stream, session, cmd, reply.Key, reply.Value, index);
        }

        /// <summary>Writes one packet; index 0 marks a push that answers no request.</summary>
        public void Send(NetworkStream stream, Session session, NetProtocol cmd, ushort errno, object message, uint index)
        {
            byte[] body = null;
            if (message != null)
                SerializerFunc.Serialize<object>(ref body, message);
            byte com = 0;
            if (body != null && body.Length > CompressAbove)
            {
                byte[] zipped = ZlibCompression.CompressByteArray(body);
                // The client takes an inflated body shorter than the header's length for a packet
                // still incomplete, so only a body that zlib shortens is sent compressed.
                if (zipped.Length < body.Length)
                {
                    body = zipped;
                    com = 1;
                }
            }
            int len = body == null ? 0 : body.Length;
            byte[] packet = new byte[HeadLength + len];
            BitConverter.GetBytes((ushort)len).CopyTo(packet, 0);
            BitConverter.GetBytes((ushort)cmd).CopyTo(packet, 2);
            BitConverter.GetBytes(errno).CopyTo(packet, 4);
            packet[6] = 0;
            packet[7] = com;
            BitConverter.GetBytes(session.Id).CopyTo(packet, 8);
            BitConverter.GetBytes(index).CopyTo(packet, 12);
            if (body != null)
                body.CopyTo(packet, HeadLength);
            lock (stream)
                stream.Write(packet, 0, packet.Length);
        }

        /// <summary>Reads a request body as the message type the client sent (an empty body gives a default message).</summary>
        public static T Read<T>(byte[] body) where T : new()
        {
            return body == null ? new T() : SerializerFunc.Deserialize<T>(body);
        }

        public static KeyValuePair<ushort, object> Reply(object message)
        {
            return new KeyValuePair<ushort, object>(0, message);
        }

        public static KeyValuePair<ushort, object> Error(ushort errno)
        {
            return new KeyValuePair<ushort, object>(errno, null);
        }
    }
}
