/*
 * Holds one record's values in public fields only, with no methods or checks; unassigned ints stay
 * 0 and strings stay null.
 */
using System.Xml.Serialization;
using UnityEngine;

public class MercenaryConfig
{
	public int ID;
	public int Value;
	public int GameEventID;
	public int SystemID;
	public int IfCapion;
	public string TextString;
	public string SystemDesc;
	public int MessageID;
	public string SystemName;
	public string SystemIconAtlas;
	public string SystemIconName;
	public string SystemDesc1;
	public string SystemDesc2;
	public int Visable;
}
