/*
 * Frames outgoing messages behind a fixed header and queues them for sending, and turns received
 * byte chunks back into headed messages that are dispatched by reflection. SendMsg serialises the
 * payload, builds the header and appends the result to m_ListSend. CommitMsg, run from RunNetWork
 * while connected, drains that queue in order. CustomOnRecvSuncc appends received chunks to
 * m_ListRecv, and HandleMsgList runs HandleMsg on each one. Partial data waits in m_bySurplusMsg
 * until later chunks complete it, and a chunk holding several messages is walked by recursion. The
 * session id read from incoming headers is static and is stamped into each header MakeHead builds.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.IO;

using ProtoBuf;
using System.Runtime.InteropServices;
using System.Reflection;
using ComponentAce.Compression.Libs.zlib;

namespace BelbeNex
{
    public class AsynchronNet : BaseNet
    {

        /// <summary>
        /// Shared by all instances. It is overwritten by every parsed incoming header, is copied
        /// into outgoing headers, and stays 0 until a message has been received.
        /// </summary>
        protected static uint m_uSessionID= 0;
        /// <summary>
        /// Number of bytes ParseHeader reads (2+2+2+1+1+4+4). A chunk shorter than this is buffered
        /// in CombineLastLeftBuffer rather than parsed.
        /// </summary>
        private const int mc_iPkgHeadLength = 16;
        /// <summary>
        /// 1 MiB scratch buffer that UnCompress reads compressed input through; it is reused across
        /// calls.
        /// </summary>
        private byte[] m_byCompressBuff = new byte[1024 * 1024*1];

        /// <summary>
        /// Both queues are guarded by Monitor on the list itself. Received chunks are appended here
        /// and removed in arrival order by HandleMsgList.
        /// </summary>
        protected List<byte[]> m_ListRecv = new List<byte[]>();
        protected List<byte[]> m_ListSend = new List<byte[]>();

        /// <summary>
        /// Sequence number written into the next outgoing header. It starts at 1 and rises after
        /// each SendMsg, and the index in incoming headers is the key used into m_LastSendInfo.
        /// </summary>
        protected uint m_usIncreaseIndex = 1;
        protected NetHead m_RecvMsgHead;
        /// <summary>
        /// Bytes of an incomplete message kept between chunks. ParseMsgData sets them when a body
        /// is cut short, and CombineLastLeftBuffer prefixes them to the next chunk.
        /// </summary>
        private byte[] m_bySurplusMsg = null;

        /// <summary>
        /// Looked up by the index of the message being handled and passed as the third handler
        /// argument. The entry is removed after a handler type runs.
        /// </summary>
        protected Dictionary<uint, byte[]> m_LastSendInfo = new Dictionary<uint, byte[]>();

        #region public interface
        /// <summary>
        /// Order per tick: pump queued net events, then flush sends and poll for data if connected.
        /// Queued chunks are then dispatched even when not connected.
        /// </summary>
        public override void RunNetWork()
        {
            m_NetEvent.Update();

            if (m_Prompt.m_ConnMode == NetMode.Connected)
            {
                CommitMsg();

                Receive();
            }
            HandleMsgList();
        }

        /// <summary>
        /// Drops queued chunks and unsent messages before the base release. m_bySurplusMsg and
        /// m_LastSendInfo are not cleared here.
        /// </summary>
        public override void Release()
        {
            m_ListRecv.Clear();
            m_ListSend.Clear();
            base.Release();
        }
        #endregion

        #region receive

        /// <summary>
        /// Holds the same lock as HandleMsgList, so a chunk is not added while the list is being
        /// drained.
        /// </summary>
        protected override void CustomOnRecvSuncc()
        {
            Monitor.Enter(m_ListRecv);

            DebugEx.DDebug("FENNENIANet Recv bytes length = " + m_Bytes.Length);
            m_ListRecv.Add(m_Bytes);

            Monitor.Exit(m_ListRecv);
        }

        #endregion


        /// <summary>
        /// Serialises the payload and frames it with the current index and session id; a null
        /// payload gives a header-only message. The message is queued, and nothing reaches the
        /// socket until CommitMsg runs. The index is bumped after queuing so each message gets its
        /// own number, and a SaveSendMsg event carrying the command is posted.
        /// </summary>
        public virtual void SendMsg<T>(Net.NetProtocol _NetCmd, T _MsgPack)
        {
            byte[] tDataBytes = null;
            if (_MsgPack == null)
            {
                tDataBytes = null;
            }
            else
            {
				SerializerFunc.Serialize<T>(ref tDataBytes, _MsgPack);
            }

            byte[] tSendMsg = MakeNetMessage(_NetCmd, tDataBytes);

            Monitor.Enter(m_ListSend);
            m_ListSend.Add(tSendMsg);
            Monitor.Exit(m_ListSend);

            m_usIncreaseIndex++;


            m_NetEvent.PostEvent(NetEventType.SaveSendMsg, _NetCmd);
        }

        /// <summary>
        /// Sends from the head of the queue until Send reports failure. The failed message stays
        /// first and is retried next tick, so send order is kept. The count check outside the lock
        /// is only an early exit.
        /// </summary>
        protected virtual void CommitMsg()
        {
            if (m_ListSend.Count <= 0)
                return;

            Monitor.Enter(m_ListSend);

            while (m_ListSend.Count > 0)
            {
                if (Send(m_ListSend[0]))
                {
                    m_ListSend.RemoveAt(0);
                }
                else
                {
                    break;
                }
            }

            Monitor.Exit(m_ListSend);
        } 

        #region recv

        /// <summary>
        /// Processes chunks strictly in arrival order while holding the receive lock for the whole
        /// drain, so handlers run inside that lock.
        /// </summary>
        private void HandleMsgList()
        {
            Monitor.Enter(m_ListRecv);

            while (m_ListRecv.Count > 0)
            {
                HandleMsg(m_ListRecv[0]);
                m_ListRecv.RemoveAt(0);
            }

            Monitor.Exit(m_ListRecv);
        }

        /// <summary>
        /// Steps: join with buffered leftovers, read the header, drop messages the command or error
        /// filters reject, extract the body, call the handler, then recurse on any bytes after this
        /// message. Example: a 40-byte chunk whose header says length 10 is consumed as one message
        /// of header plus 10 bytes, and the remainder goes through recursion.
        /// </summary>
        private void HandleMsg(byte[] _ByBuffer)
        {
            _ByBuffer = CombineLastLeftBuffer(_ByBuffer);

            if (_ByBuffer == null)
                return;

            m_RecvMsgHead = ParseHeader(_ByBuffer);

            if (!FilterSpcialCmd( m_RecvMsgHead._usCmd))
                return;

            if (!FilterSpecialErrorNum(m_RecvMsgHead._usErno))
                return;


            byte[] tMsgData = ParseMsgData(_ByBuffer);

            // Checked only when a body is declared. tMsgData is null when the bytes were
            // incomplete and were saved in m_bySurplusMsg, so handling waits for the next chunk.
            if (m_RecvMsgHead._usLen > 0)
            {
                if (tMsgData == null)
                    return;

                if (tMsgData.Length < m_RecvMsgHead._usLen)
                {
                    return;
                }
            }

            // A handler exception returns false here, so bytes after this message in the buffer
            // are not parsed.
            if (!CallHandler(tMsgData, m_RecvMsgHead._usIndex))
                return;

            HandleMoreData(_ByBuffer);
        }

        /// <summary>
        /// Returns null until at least a header's worth of bytes exists. Example: a 6-byte chunk is
        /// stored; a following 12-byte chunk is appended to make 18 bytes, which are returned and
        /// the store is cleared. A chunk of 16 bytes or more is prefixed with any stored bytes.
        /// Null input returns null without touching the store.
        /// </summary>
        private byte[] CombineLastLeftBuffer(byte[] _ByBuffer)
        {
            if (_ByBuffer == null)
                return null;

            if (_ByBuffer.Length < mc_iPkgHeadLength)
            {
                if (m_bySurplusMsg == null)
                    m_bySurplusMsg = _ByBuffer;
                else
                {
                    int tLeftLength = m_bySurplusMsg.Length;
                    byte[] tResultBuff = new byte[_ByBuffer.Length + tLeftLength];
                    m_bySurplusMsg.CopyTo(tResultBuff, 0);
                    _ByBuffer.CopyTo(tResultBuff, tLeftLength);

                    m_bySurplusMsg = tResultBuff;
                }

                if (m_bySurplusMsg.Length < mc_iPkgHeadLength)
                    return null;

                _ByBuffer = m_bySurplusMsg;
                m_bySurplusMsg = null;
                return _ByBuffer;
            }

            if (m_bySurplusMsg == null)
            {
                return _ByBuffer;
            }

            int iLeftLength = m_bySurplusMsg.Length;
            byte[] byResultBuff = new byte[_ByBuffer.Length + iLeftLength];
            m_bySurplusMsg.CopyTo(byResultBuff, 0);
            _ByBuffer.CopyTo(byResultBuff, iLeftLength);

            m_bySurplusMsg = null;

            return byResultBuff;
        }

        /// <summary>
        /// Reads fields at fixed offsets in the machine's byte order via BitConverter, so the
        /// caller must supply at least 16 bytes. The session id from every header, including ones
        /// the filters later reject, replaces the static m_uSessionID.
        /// </summary>
        private NetHead ParseHeader(byte[] _ByBuffer)
        {
            int iReadPos = 0;
            NetHead tHead = new NetHead();

            tHead._usLen = BitConverter.ToUInt16(_ByBuffer, iReadPos);
            iReadPos += 2;

            tHead._usCmd = BitConverter.ToUInt16(_ByBuffer, iReadPos);
            iReadPos += 2;

            tHead._usErno = BitConverter.ToUInt16(_ByBuffer, iReadPos);
            iReadPos += 2;

            tHead._byEnc = _ByBuffer[iReadPos];
            iReadPos += 1;

            tHead._byCom = _ByBuffer[iReadPos];
            iReadPos += 1;

            tHead._usSess = BitConverter.ToUInt32(_ByBuffer, iReadPos);
            iReadPos += 4;

            tHead._usIndex = BitConverter.ToUInt32(_ByBuffer, iReadPos);
            iReadPos += 4;

            m_uSessionID = tHead._usSess;

            return tHead;
        }


        /// <summary>
        /// The body starts right after the marshalled size of NetHead. A declared length of 0
        /// returns null with nothing buffered. Too few bytes saves the whole buffer, header
        /// included, in m_bySurplusMsg, so it is parsed again once joined with later data.
        /// </summary>
        private byte[] ParseMsgData(byte[] _ByBuffer)
        {
            byte[] tByMsgDataBuff = null;
            if (m_RecvMsgHead._usLen <= 0)
                return tByMsgDataBuff;

            if (_ByBuffer.Length >= Marshal.SizeOf(m_RecvMsgHead) + m_RecvMsgHead._usLen)
            {
                tByMsgDataBuff = new byte[m_RecvMsgHead._usLen];
                Array.Copy(_ByBuffer, Marshal.SizeOf(m_RecvMsgHead), tByMsgDataBuff, 0, m_RecvMsgHead._usLen );

                tByMsgDataBuff = UnCompress(tByMsgDataBuff);
            }
            else
            {
                m_bySurplusMsg = _ByBuffer;
            }
            return tByMsgDataBuff;
        }

        /// <summary>
        /// Only a compression flag of 1 inflates; any other value returns the input array itself.
        /// </summary>
        private byte[] UnCompress(byte[] _ByBuffer)
        {
            byte[] tResult = null;

            if (m_RecvMsgHead._byCom == 1)
            {
                int len = 0;
                Stream bufferStream = new MemoryStream(_ByBuffer);
                MemoryStream resultStream = new MemoryStream();
                // A ZOutputStream built without a compression level inflates what is written to
                // it. The compressed body is fed in through m_byCompressBuff, and the inflated
                // bytes collect in resultStream.
                ZOutputStream outZStream = new ZOutputStream(resultStream);
                while ((len = bufferStream.Read(m_byCompressBuff, 0, m_byCompressBuff.Length)) > 0)
                {
                    outZStream.Write(m_byCompressBuff, 0, len);
                }

                // Result is read after Flush and finish, so all output of the zlib stream
                // reaches the caller.
                outZStream.Flush();
                outZStream.finish();

                tResult = new byte[resultStream.Length];
                resultStream.Seek(0, SeekOrigin.Begin);
                resultStream.Read(tResult, 0, tResult.Length);

                bufferStream.Close();
                resultStream.Close();
            }
            else
            {
                tResult = _ByBuffer;
            }

            
            return tResult;
        }

        /// <summary>
        /// Dispatch is by type name: an enum value named X gives X_Handler, which Type.GetType
        /// resolves without a namespace. If no such type exists, the error, body and any saved send
        /// data are posted as a protocol event instead. Otherwise a new instance's public HandleMsg
        /// is invoked with (error number, body, saved send data), and the saved entry is removed.
        /// Any exception is logged and returns false.
        /// </summary>
        protected virtual bool CallHandler(byte[] _MsgData, uint _currentMsgDataUsIndex)
        {
            Net.NetProtocol tCmd = (Net.NetProtocol)m_RecvMsgHead._usCmd;
            string tMethodName = (tCmd).ToString() + "_Handler";
            try
            {
                object[] tparam = new object[]
			    {
				    (UInt16)m_RecvMsgHead._usErno,
				    _MsgData,
				    m_LastSendInfo.ContainsKey( m_RecvMsgHead._usIndex ) ? m_LastSendInfo[m_RecvMsgHead._usIndex] : null
			    };

                Type tHandlerType = Type.GetType(tMethodName);
                if (tHandlerType == null)
                {
                    EventMG.ProtocolEvent.PostEvent(tCmd, new EventData(m_RecvMsgHead._usErno, _MsgData, tparam[2]) );
                    return true;
                }

                object tHandler = Activator.CreateInstance(tHandlerType);
                BindingFlags tFlags = BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance;
                tHandlerType.InvokeMember("HandleMsg", tFlags, Type.DefaultBinder, tHandler, tparam);
                m_LastSendInfo.Remove(m_RecvMsgHead._usIndex);
            }
            catch (Exception e)
            {
                DebugEx.Error("{0} HandleMsg Exception in Network,error is {1}" , tMethodName, e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The next message starts after the header size plus the declared body length. Anything
        /// beyond that is treated as another message, possibly partial, and handled by recursion,
        /// so a chunk holding n messages nests n calls deep.
        /// </summary>
        private void HandleMoreData(byte[] _ByBuffer)
        {
            int iHeaderLength = Marshal.SizeOf(m_RecvMsgHead) + m_RecvMsgHead._usLen;

            int iLeftLength = _ByBuffer.Length - iHeaderLength;
            if (iLeftLength > 0)
            {
                byte[] tReadLeftBuffer = new byte[iLeftLength];

                Array.Copy(_ByBuffer, iHeaderLength, tReadLeftBuffer, 0, iLeftLength);

                HandleMsg(tReadLeftBuffer);
            }
        }
        #endregion

        #region private funs
        private byte[] MakeNetMessage(Net.NetProtocol _NetCmd, byte[] _ByNetData)
        {

            NetHead tHead = MakeHead(_NetCmd, _ByNetData);

            byte[] tAllMsgData = CombineMessage(tHead, _ByNetData);

            return tAllMsgData;
        }

        /// <summary>
        /// The body length is cast to UInt16, keeping only its low 16 bits for payloads over 65535
        /// bytes. _byCom is 0, which is the flag value UnCompress treats as uncompressed.
        /// </summary>
        private NetHead MakeHead(Net.NetProtocol _NetCmd, byte[] _ByNetData)
        {
            NetHead tHead = new NetHead();
			if( _ByNetData == null )
				tHead._usLen = 0;
			else
				tHead._usLen = (UInt16)_ByNetData.Length;
            tHead._usCmd = (UInt16)_NetCmd;
            tHead._usErno = 0;
            tHead._byEnc = 0;
            tHead._byCom = 0;
            tHead._usSess = m_uSessionID;
            tHead._usIndex = m_usIncreaseIndex;
            return tHead;
        }

        /// <summary>
        /// The header struct is marshalled into unmanaged memory and copied out as raw bytes, and
        /// the payload follows it. The unmanaged block is freed in finally even if copying throws,
        /// and on an exception the partly filled array is still returned.
        /// </summary>
        private byte[] CombineMessage(NetHead _Head, byte[] _NetData)
        {

            int iHeadLength = Marshal.SizeOf(_Head);
			int iDataLength;
			if( _NetData == null )
				iDataLength = 0;
			else
            	iDataLength = _NetData.Length;

            byte[] tAllMsgBuffer = new byte[iHeadLength + iDataLength];

            IntPtr tHeadPtr = Marshal.AllocHGlobal(iHeadLength);

            try
            {
                Marshal.StructureToPtr(_Head, tHeadPtr, false);
                Marshal.Copy(tHeadPtr, tAllMsgBuffer, 0, iHeadLength);

				if( _NetData != null )
                	_NetData.CopyTo(tAllMsgBuffer, iHeadLength);
            }
            catch (Exception e)
            {
                DebugEx.Error("Exception when Make net message.error info is",e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(tHeadPtr);
            }

            return tAllMsgBuffer;
        }
        #endregion


        #region  some special interface
        /// <summary>
        /// The command is posted to listeners before the check, so command 0 is still reported
        /// before being dropped.
        /// </summary>
        private bool FilterSpcialCmd(UInt16 iCmd)
        {
            m_NetEvent.PostEvent(NetEventType.NetMsgCmd, iCmd);

            if (m_RecvMsgHead._usCmd == 0)
            {
                DebugEx.Warn("Handle Msg Find Cmd is 0 ,So return.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A non-zero error is always posted as an event. Codes 101, 200 and 1013 also stop
        /// handling of this message; any other code lets it through to its handler.
        /// </summary>
        private bool FilterSpecialErrorNum(UInt16 iErroNum)
        {
            if (iErroNum != 0)
            {
                m_NetEvent.PostEvent(NetEventType.NetMsgError, iErroNum);
            }

			if (iErroNum == 101)
            {
                DebugEx.Warn("Net Error is 101");

                SetPanelLogic.Logout(0);
                return false;
            }

            if (iErroNum == 200)
            {
                //你的账号存在异常,现对其进行封号

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                    ProvisoAlertType.kProvisoOneAlert,
                    GameAlertType.kPopNormal,
                    MsgAlertType.kMsgSecondAlert,
                    new CombatEventData(210000118),
                    null, null);

                return false;
            }

            if (iErroNum == 1013)
            {
                //客户端版本过低,更新到最新版本
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
                    ProvisoAlertType.kProvisoOneAlert,
                    GameAlertType.kPopNormal,
                    MsgAlertType.kMsgSecondAlert,
                    new CombatEventData(210000121),
                    null, null);

                return false;
            }

            return true;
        }
        #endregion
    }
}
