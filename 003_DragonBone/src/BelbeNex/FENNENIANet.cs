/*
 * Main-server connection that lets only one request be in flight at a time. CommitMsg sends the
 * head of the queue and locks, and CallHandler unlocks and drops that head when a numbered reply
 * arrives. RunNetWork is pumped every frame; it unlocks and raises ErrorOnSendNotRecv if the lock
 * outlasts the configured time. Init must run before any send, since it wires the
 * FENNENIANetPrompt listener and reads that time limit.
 */
using System;
using System.Threading;

using UnityEngine;

using Net;

namespace BelbeNex
{
    public class FENNENIANet : AsynchronNet
    {
        public FENNENIANet()
        {
        }

        public override void Init()
        {
            m_Prompt = new FENNENIANetPrompt();
            m_Prompt.m_Net = this;
            m_NetEvent.AddObj(m_Prompt);
            // Reply timeout in seconds, read from the "SendAndRecvTime" setting; it replaces the
            // 30-second field default.
            m_fMaxTime = float.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SendAndRecvTime").Value);
        }

        public override void RunNetWork()
        {
            base.RunNetWork();

            if (m_bCanSend)
            {
                return;
            }

            // Counts only while locked; at 60 fps each frame adds about 0.0167, so a 30-second
            // limit trips after roughly 1800 frames.
            m_fInterval += Time.deltaTime;

            if (m_fInterval >= m_fMaxTime)
            {
                // Unlocking does not remove the head message, so the next CommitMsg sends it
                // again.
                UnLockSend();
                m_NetEvent.PostEvent(NetEventType.ErrorOnSendNotRecv, null, null, EventHandleType.InUpdate);
            }
        }

        public override void SendMsg<T>(NetProtocol _NetCmd, T _MsgPack)
        {
            byte[] bySend = null;

            if (_MsgPack == null)
            {
                bySend = null;
            }
            else
            {
                ProtoBuf.SerializerFunc.Serialize(ref bySend, _MsgPack);
            }

            // The serialized bytes are kept under the current m_usIncreaseIndex before the base
            // class queues the message; a null pack is stored as null.
            m_LastSendInfo.Add(m_usIncreaseIndex, bySend);
            base.SendMsg<T>(_NetCmd, _MsgPack);
        }

        protected override void CommitMsg()
        {
            if (m_ListSend.Count <= 0 || m_bCanSend == false)
            {
                return;
            }

            Monitor.Enter(m_ListSend);

            // LockSend runs only if Send reports success, so a failed send leaves the queue open
            // and retries the same head next time.
            if (Send(m_ListSend[0]))
            {
                LockSend();
            }

            Monitor.Exit(m_ListSend);
        }

        protected override bool CallHandler(byte[] _MsgData, uint _currentMsgDataUsIndex)
        {
            // A reply with index 0 is passed on without releasing the lock, so it does not count
            // as the answer to the pending request.
            if (m_ListSend.Count > 0 && _currentMsgDataUsIndex != 0)
            {
                UnLockSend();
                m_ListSend.RemoveAt(0);
            }

            return base.CallHandler(_MsgData, _currentMsgDataUsIndex);
        }

        private void LockSend()
        {
            m_fInterval = 0.0f;
            m_bCanSend = false;
        }

        public void UnLockSend()
        {
            m_fInterval = 0.0f;
            m_bCanSend = true;
        }

        private float m_fInterval = 0.0f;
        private bool m_bCanSend = true;
        private float m_fMaxTime = 30.0f;
    }
}
