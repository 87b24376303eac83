/*
 * After the server confirms a hero was created, requests the full hero list again; failure codes
 * do nothing.
 */
using ProtoBuf;
using Net;


public class CP_CREATE_HERO_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
    if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GET_HEROS,null);
    }
    else
    {
    }
  }

}
