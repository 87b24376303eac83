/*
 * On success, decodes a Bcamp_Response and puts its bcampnum into a new NewbieTrainingLogicData
 * held in a local variable. Null buffers and other codes do nothing.
 */
using ProtoBuf;
using Net;

public class CP_LOAD_BCAMP_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
      {
          if (_MsgBuffer == null)
          {
              return;
          }
          Cmd.Bcamp_Response responseDesObj = _MsgBuffer.Deserialize<Cmd.Bcamp_Response>();
          NewbieTrainingLogicData mNewbieTrainingNumData = new NewbieTrainingLogicData();
          mNewbieTrainingNumData.NewbieTrainingNum = responseDesObj.bcampnum;
      }
      else if (_usErrorcode == (ushort)NetErrorCode.GS_TEAM_DB_INVALID)
      {
      }
      else
      {
      }
  }
}
