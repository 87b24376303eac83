/*
 * Tracks the connection state of one BaseNet by handling its connection events, and decides after
 * a failed connect whether to retry or give up. HandleEvent dispatches only the connect,
 * disconnect and DNS events; send and receive events fall through without changing any mode.
 * BaseNet reads the modes set here in Connect, Send and Receive. m_fConnectInterval records when
 * the last connect started or finished, in Unity real time since startup. All handlers are virtual
 * so a derived prompt can change the logging or the reactions.
 */
using System;
using UnityEngine;

namespace BelbeNex
{
    public class BasePrompt : IEventObject<NetEventType>
    {
        public BaseNet m_Net;

        public NetMode m_SendMode = NetMode.NoSend;
        public NetMode m_RecvMode = NetMode.NoReceive;
        public NetMode m_ConnMode = NetMode.DisConnected;

        /// <summary>
        /// Time in seconds since startup of the last BeginConnect or EndConnect; CheckInterval
        /// measures elapsed time from it.
        /// </summary>
        protected float m_fConnectInterval = 0;


        virtual public void HandleEvent(NetEventType _Event, object _EventData)
        {
            switch (_Event)
            {
                case NetEventType.BeginConnect:
                    BeginConnect(_EventData);
                    break;
                case NetEventType.EndConnect:
                    EndConnect(_EventData);
                    break;
                case NetEventType.ErrorInBeginConnect:
                    ErrorInBeginConnect(_EventData);
                    break;
                case NetEventType.ErrorInEndConnect:
                    ErrorInEndConnect(_EventData);
                    break;
                case NetEventType.DisConnect:
                    DisConnect(_EventData);
                    break;
                case NetEventType.ErrorInParseDoMain:
                    ErrorInParseDoMain(_EventData);
                    break;
                default:
                    break;
            }
        }

        virtual public void BeginConnect(object _Obj)
        {
            m_ConnMode = NetMode.Connecting;
            // The first and second EventData items hold the host and port that Connect posted.
            WriteNetLog("BeginConnect,IP is " + EventData.First(_Obj) + ",Port is " + EventData.Second(_Obj));
            m_fConnectInterval = Time.realtimeSinceStartup;
        }

        virtual public void EndConnect(object _Obj)
        {
            m_ConnMode = NetMode.Connected;
            m_fConnectInterval = Time.realtimeSinceStartup;
        }

        virtual public void ErrorInParseDoMain(object _Obj)
        {
            m_ConnMode = NetMode.DisConnected;
            // Error events carry the exception as the first EventData item.
            System.Exception e = (System.Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInParseDoMain " + e.Message);
        }

        virtual public void ErrorInBeginConnect(object _Obj)
        {
            m_ConnMode = NetMode.DisConnected;
            Exception e = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInBeginConnect " + e.Message);
            CheckInterval();
        }

        virtual public void ErrorInEndConnect(object _Obj)
        {
            m_ConnMode = NetMode.DisConnected;
            Exception e = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInEndConnect " + e.Message);
            CheckInterval();
        }

        virtual public void DisConnect(object _Obj)
        {
            m_SendMode = NetMode.NoSend;
            m_RecvMode = NetMode.NoReceive;
            m_ConnMode = NetMode.DisConnected;
            WriteNetLog("DisConnect");
        }

        protected virtual void WriteNetLog(string _StrMsg)
        {
            DebugEx.DDebug("NormalNet " + _StrMsg);
        }

        protected void CheckInterval()
        {
            // Retries only when the failure comes 5 to 10 seconds after the stored timestamp;
            // sooner than 5 or later than 10 gives up. For example, BeginConnect at 100.0 and an
            // error at 107.0 gives 7 and a retry, while an error at 102.0 gives 2 and a give-up.
            if (Time.realtimeSinceStartup - m_fConnectInterval > 10 || Time.realtimeSinceStartup - m_fConnectInterval < 5)
            {
                AskDisConnect();
            }
            else
            {//再次重连
                AskReConnect();
            }
        }

        protected void AskReConnect()
        {
            // The mode must leave Connecting first, or Connect would return at its first guard.
            // The empty host and zero port make Connect reuse the stored endpoint.
            m_ConnMode = NetMode.DisConnected;
            m_Net.Connect(string.Empty, 0);
        }

        protected virtual void AskDisConnect()
        {
            m_Net.Close( );
            // Close posts no event, so this mode holds until a DisConnect event resets it. While
            // it holds, Connect returns immediately.
            m_ConnMode = NetMode.CanntConnect;
        }
    }
}
