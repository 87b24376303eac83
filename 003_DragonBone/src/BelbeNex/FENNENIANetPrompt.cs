/*
 * Listener registered by FENNENIANet.Init that reacts to network events. HandleEvent dispatches
 * each event type to a virtual handler and hands the rest to BasePrompt. Send, receive and connect
 * handlers update the three mode fields, the spinner and the delay counter. Every error path
 * funnels into AskDisConnect, which tears the link down and then either reconnects at once, while
 * NetMG still has automatic retries after a return from the background, or shows an alert whose
 * buttons reconnect or log out.
 */
using System;
using Net;
using UnityEngine;

namespace BelbeNex
{
    /// <summary>
    /// Turns FENNENIANet events into client state. It tracks send, receive and connect modes, drives
    /// the loading spinner and delay counter, and on any send or receive error closes the link and
    /// offers a reconnect.
    /// </summary>
    public class FENNENIANetPrompt : BasePrompt
    {
        #region public method

        public FENNENIANetPrompt()
        {
        }

        public override void HandleEvent(NetEventType _Event, object _EventData)
        {
            switch (_Event)
            {
                case NetEventType.BeginSend:
                    BeginSend(_EventData);
                    break;

                case NetEventType.EndSend:
                    EndSend(_EventData);
                    break;

                case NetEventType.ErrorInBeginSend:
                    ErrorInBeginSend(_EventData);
                    break;

                case NetEventType.ErrorInEndSend:
                    ErrorInEndSend(_EventData);
                    break;

                case NetEventType.BeginRecv:
                    BeginRecv(_EventData);
                    break;

                case NetEventType.EndRecv:
                    EndRecv(_EventData);
                    break;

                case NetEventType.ErrorInBeginRecv:
                    ErrorInBeginRecv(_EventData);
                    break;

                case NetEventType.ErrorInEndRecv:
                    ErrorInEndRecv(_EventData);
                    break;

                case NetEventType.SaveSendMsg:
                    SaveSendMsg(_EventData);
                    break;

                case NetEventType.NetMsgCmd:
                    NetMsgCmd(_EventData);
                    break;

                case NetEventType.ErrorOnSendNotRecv:
                    ErrorOnSendNotRecv(_EventData);
                    break;

                default:
                    base.HandleEvent(_Event, _EventData);
                    break;
            }
        }
        #endregion public method

        #region Extend Virtual Function

        public override void BeginConnect(object _Obj)
        {
            m_ConnMode = NetMode.Connecting;
            // EventData.First and Second carry the IP and port of this attempt; the start time
            // goes to m_fConnectInterval and is overwritten again in EndConnect.
            WriteNetLog("BeginConnect,IP is " + EventData.First(_Obj) + ",Port is " + EventData.Second(_Obj));
            m_fConnectInterval = Time.realtimeSinceStartup;

            LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Loading);
        }

        public override void EndConnect(object _Obj)
        {
            m_ConnMode = NetMode.Connected;
            WriteNetLog("EndConnect");
            m_fConnectInterval = Time.realtimeSinceStartup;
            // The connect result is forwarded on the global EventMG.NetEvent bus, handled in
            // Update, so listeners outside this connection learn of it.
            EventMG.NetEvent.PostEvent(NetEventType.EndConnect, null, null, EventHandleType.InUpdate);
           
            LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
        }

        public virtual void BeginRecv(object _Obj)
        {
            m_RecvMode = NetMode.Receiving;
        }

        public virtual void EndRecv(object _Obj)
        {
            m_RecvMode = NetMode.NoReceive;
            WriteNetLog("EndRecv");
            // Pairs with StartCount in BeginSend, so the delay counter spans the time from a send
            // starting to a reply being read.
            BaseMonoMG<NetDelayCount>.Ins.StopCount();
        }

        public virtual void ErrorInBeginRecv(object _Obj)
        {
            m_RecvMode = NetMode.NoReceive;
            // The payload's first item must be an Exception; the cast throws otherwise.
            Exception err = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInBeginRecv " + err.Message);
            AskDisConnect();
        }

        public virtual void ErrorInEndRecv(object _Obj)
        {
            m_RecvMode = NetMode.NoReceive;
            Exception err = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInEndRecv " + err.Message);
            AskDisConnect();
        }

        public virtual void SaveSendMsg(object _Obj)
        {
            NetProtocol cmd = (NetProtocol)_Obj;
            WriteNetLog("Save Send Msg " + cmd);
            // Only commands that LoadingSpin flags show the spinner; the others go out without
            // visible feedback.
            if (LoadingSpin.Ins.isNetCmdShowLoadingSpin(cmd))
            {
                LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Loading);
            }
        }
        public virtual void NetMsgCmd(object _Obj)
        {
            // The payload must be a boxed ushort; a boxed int, for example, throws
            // InvalidCastException. Any received message hides the spinner, whichever command
            // showed it.
            ushort cmd = (ushort)_Obj;
            WriteNetLog("Parse Receive Msg " + (NetProtocol)cmd);
            LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
        }
        #endregion Extend Virtual Function

        #region FENNENIANet method

        public virtual void BeginSend(object _Obj)
        {
            m_SendMode = NetMode.Sending;
            BaseMonoMG<NetDelayCount>.Ins.StartCount();
        }

        public virtual void EndSend(object _Obj)
        {
            m_SendMode = NetMode.NoSend;
            // A finished send counts as proof that the link works, so NetMG restores its
            // automatic-reconnect budget.
            BaseMonoMG<NetMG>.Ins.connectSuccess();
        }

        public virtual void ErrorInBeginSend(object _Obj)
        {
            m_SendMode = NetMode.NoSend;
            Exception err = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInBeginSend " + err.Message);
            AskDisConnect();
        }

        public virtual void ErrorInEndSend(object _Obj)
        {
            m_SendMode = NetMode.NoSend;
            Exception err = (Exception)EventData.First(_Obj);
            WriteNetLog("ErrorInEndSend " + err.Message);
            AskDisConnect();
        }

        /// <summary>
        /// Raised by FENNENIANet when no reply arrives in time, so both directions are reset.
        /// </summary>
        public virtual void ErrorOnSendNotRecv(object _Obj)
        {
            // FENNENIANet has already unlocked its queue before posting this event, and
            // AskDisConnect unlocks again, leaving the unanswered head message queued.
            m_SendMode = NetMode.NoSend;
            m_RecvMode = NetMode.NoReceive;
            WriteNetLog("ErrorOnSendNotRecv");
            AskDisConnect();
        }
        #endregion FENNENIANet method

        #region extend virtual fuction

        protected override void WriteNetLog(string _StrMsg)
        {
            DebugEx.DDebug("FENNENIANet " + _StrMsg);
        }

        protected override void AskDisConnect()
        {
            // Every error handler ends here. The spinners, the delay counter and the loading panel
            // are all cleared so that none of them stays on screen after the link drops.
            m_Net.Close();

            // The cast below requires m_Net to be an FENNENIANet, which FENNENIANet.Init sets. Unlocking
            // lets the still-queued head message go out after reconnecting.
            m_ConnMode = NetMode.CanntConnect;

            ((FENNENIANet)m_Net).UnLockSend();
            BaseMonoMG<NetDelayCount>.Ins.StopCount();
            MoreMessageSpin.Ins.Hide();
            LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
            DebugEx.PDebug("FENNENIANetPrompt AskDisConnect");
            LoadingPanelScript.Stop();
            // IsComeBackFromBackGround spends one automatic retry per call; once NetMG's budget of
            // three is used up it returns false, and the player gets the alert instead.
            if (BaseMonoMG<NetMG>.Ins.IsComeBackFromBackGround())
            {
                AskReConnect();
            }
            else
            {
                // The alert carries AskReConnect and AskQuit as its two callbacks, so the player
                // chooses between them.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                        ProvisoAlertType.kProvisoOneAlert,
                        GameAlertType.kPopNormal,
                        MsgAlertType.kMsgSecondAlert,
                        new CombatEventData(210000054),
                        AskReConnect, AskQuit);
            }
        }

        private void AskQuit()
        {
            // Used as the alert's second callback; it logs the player out through SetPanelLogic.
            SetPanelLogic.Logout(2);
        }
        #endregion extend virtual fuction
    }
}
