/*
 * One ItemCombine row: ten int fields from columns 0 to 9, with three ItemID and ItemNum pairs.
 */
using UnityEngine;

public class ItemCombineConfig
{
	public int ID;
	public int CombineOutID;
	public int ItemID1;
	public int ItemNum1;
	public int ItemID2;
	public int ItemNum2;
	public int ItemID3;
	public int ItemNum3;
	public int CombineGold;
	public int NeedMclevel;
	public ItemCombineConfig() {}
};
