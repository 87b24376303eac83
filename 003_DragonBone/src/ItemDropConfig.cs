/*
 * One ItemDrop row: ID, Sole, then ten numbered drop slots of five ints each, 52 fields in all.
 */
using UnityEngine;

public class ItemDropConfig
{
	public int ID;
	public int Sole;
	/// <summary>
	/// Slot n's DropType, ItemID, DropNum, DropNumMax and DropRate come from columns 5n - 3 through
	/// 5n + 1; slot 1 uses columns 2 to 6.
	/// </summary>
	public int DropType1;
	public int ItemID1;
	public int DropNum1;
	public int DropNumMax1;
	public int DropRate1;
	public int DropType2;
	public int ItemID2;
	public int DropNum2;
	public int DropNumMax2;
	public int DropRate2;
	public int DropType3;
	public int ItemID3;
	public int DropNum3;
	public int DropNumMax3;
	public int DropRate3;
	public int DropType4;
	public int ItemID4;
	public int DropNum4;
	public int DropNumMax4;
	public int DropRate4;
	public int DropType5;
	public int ItemID5;
	public int DropNum5;
	public int DropNumMax5;
	public int DropRate5;
	public int DropType6;
	public int ItemID6;
	public int DropNum6;
	public int DropNumMax6;
	public int DropRate6;
	public int DropType7;
	public int ItemID7;
	public int DropNum7;
	public int DropNumMax7;
	public int DropRate7;
	public int DropType8;
	public int ItemID8;
	public int DropNum8;
	public int DropNumMax8;
	public int DropRate8;
	public int DropType9;
	public int ItemID9;
	public int DropNum9;
	public int DropNumMax9;
	public int DropRate9;
	public int DropType10;
	public int ItemID10;
	public int DropNum10;
	public int DropNumMax10;
	/// <summary>
	/// Slot 10 ends at column 51, the last column read.
	/// </summary>
	public int DropRate10;
	public ItemDropConfig() {}
};
