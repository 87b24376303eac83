/*
 * Plain data holder: two int fields and two string fields, no behavior.
 */
using UnityEngine;

public class FriendPraiseConfig
{
	public int ID;
	public int NeedNum;
	public string NeedVIp;
	public string Itemdrop;
}
