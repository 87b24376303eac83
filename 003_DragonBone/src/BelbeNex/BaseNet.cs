/*
 * Wraps one TcpClient connection to a host and port. It starts connect, read and write
 * asynchronously and reports every start, completion and failure as a NetEventType event through
 * m_NetEvent. Init must run first: it creates the BasePrompt and registers it with the event
 * center. The prompt's m_ConnMode, m_SendMode and m_RecvMode are what Connect, Send and Receive
 * check before acting. The async callbacks only post events, so the modes change only when the
 * prompt handles those events. RunNetWork updates the event center, Release closes the socket and
 * unregisters the prompt, and derived classes read received bytes from m_Bytes in
 * CustomOnRecvSuncc.
 */
namespace BelbeNex
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// ********************   NetAPI内部类,可进行自定义包头设计   ********************
    /// 专门用来处理Socket的 Connect、Send、Disconnect等操作的类
    /// </summary>
    public class BaseNet
    {
        #region 成员变量

        /// <summary>
        /// 远程主机IP或域名的端口
        /// </summary>
        protected int m_iPort;

        /// <summary>
        /// 远程主机IP或域名
        /// </summary>
        protected string m_strHost;

        /// <summary>
        /// Buffer for the pending read. Receive allocates a new array on each read, sized to the
        /// bytes available at that moment, so CustomOnRecvSuncc sees only the latest read's buffer.
        /// </summary>
        protected byte[] m_Bytes;

        protected TcpClient m_TCPClient;
        /// <summary>
        /// Set only when a connect completes in OnConnectSucc, and cleared by Close; Send and
        /// Receive use it.
        /// </summary>
        protected NetworkStream m_TCPStream;

        /// <summary>
        /// Holds the connection, send and receive modes that gate Connect, Send and Receive; it
        /// stays null until Init runs.
        /// </summary>
        public BasePrompt m_Prompt;

        #endregion

        #region 内部变量

        /// <summary>
        /// 管理接口引发Event的List
        /// </summary>
        protected EventCenter<NetEventType> m_NetEvent = new EventCenter<NetEventType>();

        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseNet() { }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Init()
        {
            // The prompt keeps a back reference so its retry logic can call Connect and Close on
            // this instance.
            m_Prompt = new BasePrompt();
            m_Prompt.m_Net = this;
            m_NetEvent.AddObj(m_Prompt);
        }

        /// <summary>
        /// 释放TcpClient实例
        /// </summary>
        public virtual void Release()
        {
            // Close tears down the socket without posting DisConnect, so the prompt's modes stay
            // as they were when it is unregistered.
            Close();
            m_NetEvent.DelObj(m_Prompt);
        }

        public virtual void RunNetWork()
        {
            // Every event in this class is posted with EventHandleType.InUpdate; this is the only
            // call here that updates the event center.
            m_NetEvent.Update();
        }

        /// <summary>
        /// 解析传入域名，返回其IP地址
        /// </summary>
        /// <returns>运行成功则返回域名IP,反之则返回""</returns>
        protected string ParseDNS(string _StrDomain)
        {
            try
            {
                IPHostEntry IpHostInfo = System.Net.Dns.GetHostEntry(_StrDomain);
                // Only the first resolved address is returned, whatever its address family.
                return IpHostInfo.AddressList[0].ToString();
            }
            catch (Exception e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInParseDoMain, new EventData(e), null, EventHandleType.InUpdate);
                // Callers get an empty string instead of an exception when the lookup fails.
                return string.Empty;
            }
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="_iPort">远程主机的端口</param>
        /// <param name="_szHost">远程主机的地址</param>
        public void Connect(string _szHost = "", int _iPort = 0)
        {
            //正在链接中,不在重新链接
            if (m_Prompt.m_ConnMode == NetMode.Connecting)
                return;

            //不能链接,需要释放后,重新建立实例
            if (m_Prompt.m_ConnMode == NetMode.CanntConnect)
                return;

            //已经连接了这个主机
            if (_szHost == m_strHost && _iPort == m_iPort && m_TCPClient != null && m_TCPClient.Connected)
            {
                // Already connected to the same endpoint, so EndConnect is reported again and no
                // new connection is made. This only matches when the caller passes host and port
                // explicitly; a call with the defaults, as AskReConnect makes, falls through and
                // reconnects to the stored endpoint.
                m_NetEvent.PostEvent(NetEventType.EndConnect, null, null, EventHandleType.InUpdate);
                return;
            }

            // An empty host and a zero port mean "keep the stored value". For example,
            // Connect("h", 80) followed by Connect() targets h:80 both times.
            if (_szHost != string.Empty)
                m_strHost = _szHost;
            if (_iPort != 0)
                m_iPort = _iPort;

            try
            {
                // Drops any previous socket first. This posts DisConnect, which the prompt handles
                // by resetting all three modes, and it is posted ahead of the BeginConnect event
                // below.
                DisConnect();
                m_TCPClient = new TcpClient();
                // Disables Nagle's algorithm so small packets go out without waiting to be
                // coalesced.
                m_TCPClient.NoDelay = true;
                m_TCPClient.LingerState.Enabled = true;
                m_TCPClient.LingerState.LingerTime = 0;
                m_TCPClient.SendBufferSize = 1024 * 1024; //1M
                m_TCPClient.ReceiveBufferSize = 1024 * 1024; //1M
                // Posted before the connect starts, so the prompt switches to Connecting and
                // records the start time that CheckInterval measures from.
                m_NetEvent.PostEvent(NetEventType.BeginConnect, new EventData(m_strHost, m_iPort), null, EventHandleType.InUpdate);
                // The new client is passed as the async state, so OnConnectSucc ends the connect
                // on that exact instance even if m_TCPClient has since been replaced.
                m_TCPClient.BeginConnect(m_strHost, m_iPort, new AsyncCallback(OnConnectSucc), m_TCPClient);
            }
            catch (SocketException e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInBeginConnect, new EventData(e), null, EventHandleType.InUpdate);
            }
            catch (Exception e)  // socket's connect has something wrong
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInBeginConnect, new EventData(e), null, EventHandleType.InUpdate);
            }
        }

        /// <summary>
        /// Closes the stream, then the client, and nulls both; a second call does nothing because
        /// both fields are null-checked. It posts no event; DisConnect is the variant that tells
        /// the prompt.
        /// </summary>
        public void Close()
        {
            if (m_TCPStream != null)
            {
                m_TCPStream.Close();
                m_TCPStream = null;
            }
            if (m_TCPClient != null)
            {
                m_TCPClient.Close();
                m_TCPClient = null;
            }
        }

        /// <summary>
        /// 关闭与服务器的连接
        /// </summary>
        public virtual void DisConnect()
        {
            Close();
            // The DisConnect event makes the prompt reset the send, receive and connection modes.
            m_NetEvent.PostEvent(NetEventType.DisConnect, null, null, EventHandleType.InUpdate);
        }

        /// <summary>
        /// 接收服务器的数据
        /// </summary>
        /// <returns>运行成功则返回True,反之则返回False</returns>
        public bool Receive()
        {
            // A read starts only while the prompt reports Connected and no read is already marked
            // as receiving.
            if (m_Prompt.m_ConnMode != NetMode.Connected)
                return false;

            //现在已经在接收状态
            if (m_Prompt.m_RecvMode == NetMode.Receiving)
                return false;

            //TCPClient的流不能读取
            if (m_TCPStream.CanRead == false)
            {
                return false;
            }

            //TCPClient里现在有效的数据
            int iAvailable = m_TCPClient.Available;
            // Returns false without starting a read, so data that arrives later is picked up only
            // by a later call.
            if (iAvailable <= 0)
            {
                return false;
            }

            // For example, 37 waiting bytes give a 37-byte array and a read of up to 37 bytes.
            m_Bytes = new Byte[iAvailable];
            try
            {
                // The event data here is the raw byte count, not an EventData.
                m_NetEvent.PostEvent(NetEventType.BeginRecv, iAvailable, null, EventHandleType.InUpdate);
                m_TCPStream.BeginRead(m_Bytes, 0, iAvailable, new AsyncCallback(OnRecvSucc), m_TCPStream);
            }
            catch (Exception e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInBeginRecv, new EventData(e), null, EventHandleType.InUpdate);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 往目的主机发送数据包
        /// </summary>
        /// <param name="_Bytes">要传送的byte数组</param>
        /// <returns>运行成功则返回True,反之则返回False</returns>
        public bool Send(Byte[] _Bytes)
        {
            if (m_Prompt.m_SendMode == NetMode.Sending)
                return false;

            // A missing or dropped client is reported as DisConnect so the prompt resets its
            // modes.
            if (m_TCPClient == null || m_TCPClient.Connected == false)
            {
                m_NetEvent.PostEvent(NetEventType.DisConnect, null, null, EventHandleType.InUpdate);
                return false;
            }

            //TCPClient的流不能写入
            if (m_TCPStream.CanWrite == false)
            {
                return false;
            }

            try
            {
                // Payloads over 1024 bytes are only logged for size tracing; they are still sent
                // whole.
                if (_Bytes.Length > 1024)
                {
                    DebugEx.DDebug("FENNENIANet send bytes length = " + _Bytes.Length);
                }
                m_NetEvent.PostEvent(NetEventType.BeginSend, null, null, EventHandleType.InUpdate);
                // The stream is the async state so OnSendSucc ends the write on the stream that
                // started it.
                m_TCPStream.BeginWrite(_Bytes, 0, _Bytes.Length, new AsyncCallback(OnSendSucc), m_TCPStream);
            }
            catch (Exception e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInBeginSend, new EventData(e), null, EventHandleType.InUpdate);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 请求连接回调函数
        /// </summary>
        /// <param name="_Ar">传递到此回调函数的参数</param>
        protected void OnConnectSucc(IAsyncResult _Ar)
        {
            TcpClient Temp = (TcpClient)_Ar.AsyncState;

            try
            {
                Temp.EndConnect(_Ar);
                // The stream exists only after a successful EndConnect; until then Send and
                // Receive have no stream to use.
                m_TCPStream = Temp.GetStream();
                m_NetEvent.PostEvent(NetEventType.EndConnect, null, null, EventHandleType.InUpdate);
            }
            catch (SocketException e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInEndConnect, new EventData(e), null, EventHandleType.InUpdate);
            }
            catch (Exception e)
            {
                // Other exception types are reported as ErrorInBeginConnect. The prompt handles it
                // the same way as ErrorInEndConnect: it sets the mode to DisConnected and then
                // calls CheckInterval.
                m_NetEvent.PostEvent(NetEventType.ErrorInBeginConnect, new EventData(e), null, EventHandleType.InUpdate);
            }
        }

        /// <summary>
        /// 发送数据回调函数
        /// </summary>
        /// <param name="_Ar">传递到此回调函数的参数</param>
        protected void OnSendSucc(IAsyncResult _Ar)
        {
            NetworkStream stream = (NetworkStream)_Ar.AsyncState;

            try
            {
                stream.EndWrite(_Ar);
                m_NetEvent.PostEvent(NetEventType.EndSend, null, null, EventHandleType.InUpdate);
            }
            catch (Exception e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInEndSend, new EventData(e), null, EventHandleType.InUpdate);
            }
        }

        /// <summary>
        /// 接收数据回调函数
        /// </summary>
        /// <param name="_Ar">传递到此回调函数的参数</param>
        protected void OnRecvSucc(IAsyncResult _Ar)
        {
            NetworkStream stream = (NetworkStream)_Ar.AsyncState;
            try
            {
                stream.EndRead(_Ar);
                // The derived-class hook runs on the callback's thread, after EndRead has filled
                // m_Bytes and before EndRecv is posted.
                CustomOnRecvSuncc();
                m_NetEvent.PostEvent(NetEventType.EndRecv, null, null, EventHandleType.InUpdate);
            }
            catch (Exception e)
            {
                m_NetEvent.PostEvent(NetEventType.ErrorInEndRecv, new EventData(e), null, EventHandleType.InUpdate);
            }
        }

        /// <summary>
        /// Empty by default; override it to consume m_Bytes.
        /// </summary>
        protected virtual void CustomOnRecvSuncc()
        {
        }

        public bool isConnected()
        {
            return m_TCPClient.Connected;
        }
        #endregion
    }
}
