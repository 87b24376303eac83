/*
 * Provides a loopback path for protocol messages without a real connection. sendMsg serializes a
 * message under a lock and hands the bytes to VirtualServer.recvMsg. recvMsg goes the other way:
 * it finds a class named after the protocol plus _Handler and calls its public HandleMsg on a
 * fresh instance through reflection.
 */
using System;
using System.Threading;
using System.Reflection;

namespace Net
{
    public class VirtualNetWork
    {
        readonly object m_SendLock = new object();
        
        public void sendMsg<T>(NetProtocol _Protocol,T _MsgPack,bool _bNeedStoreInfo = false)
        {
            // The lock makes concurrent sends take turns, so each message is encoded and handed
            // over one at a time.
            Monitor.Enter(m_SendLock);
            byte[] data = null;
            ProtoBuf.SerializerFunc.Serialize<T>(ref data, _MsgPack);
            VirtualServer.recvMsg(_Protocol, data);
            Monitor.Exit(m_SendLock);
        }

        /*
         * 服务器接受协议入口
         */
        public static void recvMsg(NetProtocol _Protocol,byte[] _Data)
        {
            String aHandler = _Protocol.ToString() + "_Handler";
            try
            {
                // Type.GetType with a name that lacks an assembly qualifier looks only in the
                // calling assembly and mscorlib.
                Type aType = Type.GetType(aHandler);

                if (aType == null)
                {
                    DebugEx.Error("can't find class " + aHandler);
                    return;
                }

                Object obj = System.Activator.CreateInstance(aType);
                // HandleMsg receives three arguments: a zero ushort, the payload bytes and null.
                object[] args = new object[] { (ushort)0, _Data ,null};
                BindingFlags bf = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;
                aType.InvokeMember("HandleMsg", bf, Type.DefaultBinder, obj,args);

            }
            catch (Exception e)
            {
                // Exceptions thrown inside HandleMsg arrive wrapped in TargetInvocationException,
                // so the logged message is the wrapper's.
                DebugEx.Error("Exception when Call HandleMsg with {0} in Virtual Network,error Info is {1}",aHandler,e.Message);
            }
        }
    }
}
