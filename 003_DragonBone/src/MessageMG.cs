/*
 * Creates a message manager through Initialize, whose init step does nothing.
 */
using UnityEngine;

public class MessageMG : IMessage {
	
	public static MessageMG Initialize()
	{
		MessageMG lMsg = new MessageMG ();
		lMsg.init ();
		return lMsg;
	}
	public void init()
	{		
	}
	
}
