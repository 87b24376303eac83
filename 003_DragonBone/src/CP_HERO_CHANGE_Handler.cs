/*
 * Handles the server's reply to a hero class-change request. When the error code is zero and a
 * payload is present, it deserializes a Hero_Response and passes it to the open transfer screen,
 * if there is one.
 */
using System;
using System.Net.Sockets;

using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ProtoBuf;
    
public class CP_HERO_CHANGE_Handler : IBaseMsgHandler
{

    public void HandleMsg(UInt16 _usErrorcode, byte[] _MsgBuffer,byte[] _MsgSend = null)
    {
		if (_usErrorcode != 0)
		{
			return;
		}
		
		if (_MsgBuffer != null)
		{
			Cmd.Hero_Response heroData = ProtoBuf.SerializerFunc.Deserialize<Cmd.Hero_Response>(_MsgBuffer);
			
			if (TransferDetailLogic.s_Instance != null)
			{
				TransferDetailLogic.s_Instance.OnReciveTransferOKData(heroData);
			}
			
		}
    }
}
