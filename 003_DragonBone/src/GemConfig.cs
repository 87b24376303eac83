/*
 * One Gem row; seven int fields read from columns 0 to 6.
 */
using UnityEngine;

public class GemConfig
{
	public int ID;
	public int GemID1;
	public int GemID2;
	public int GemID3;
	public int CombineOutID;
	public int CombineRate;
	public int CombineGold;
	public GemConfig() {}
};
