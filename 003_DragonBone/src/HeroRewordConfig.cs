/*
 * One HeroReword row: fourteen int fields read from columns 0 to 13 in declared order, including
 * six gift item slots.
 */
using UnityEngine;

public class HeroRewordConfig
{
	public int ID;
	public int HeroType;
	public int ActorHeroID;
	public int AdvancedNewID;
	public int HeroQuality;
	public int AdvancedLevel;
	public int ConsumeItemID;
	public int ConsumeItemNum;
	public int GiftItemID1;
	public int GiftItemID2;
	public int GiftItemID3;
	public int GiftItemID4;
	public int GiftItemID5;
	public int GiftItemID6;
	public HeroRewordConfig() {}
};
