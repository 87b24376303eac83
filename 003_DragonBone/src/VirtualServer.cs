/*
 * Acts as the local counterpart of VirtualNetWork. recvMsg routes incoming bytes by protocol and
 * passes only CP_ROLE_SKILL payloads on to ChainedVirtualServer. sendMsg serializes a reply and
 * delivers it through VirtualNetWork.recvMsg to a handler found by reflection.
 */
using Cmd;
using ProtoBuf;

public class VirtualServer
{
    /*
     * 服务器接受客户端的协议
     */
    public static void recvMsg(Net.NetProtocol _Protocol,byte[] _MsgPack)
    {
        switch(_Protocol)
        {
            
            case Net.NetProtocol.CP_ROLE_SKILL:
                
                ChainedVirtualServer.Ins.RequestSkill(_MsgPack);
            break;
            case Net.NetProtocol.Level_Request:
                
            break;
            default:
            break;
            
        }
    }

    public static void sendMsg<T>(Net.NetProtocol _Protocol,T _MsgPack)
    {
        byte[] data=null;
        ProtoBuf.SerializerFunc.Serialize<T>(ref data,_MsgPack);
        Net.VirtualNetWork.recvMsg(_Protocol,data);
    }
}
