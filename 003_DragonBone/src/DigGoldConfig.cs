/*
 * Plain data holder for one dig-gold record, with four integer fields and no behaviour.
 */
using UnityEngine;

public class DigGoldConfig
{
	public int ID;
	public int DigGoldTime;
	public int ConsumeItemID;
	public int ConsumeItemNum;

	public DigGoldConfig()
	{
		}
}
