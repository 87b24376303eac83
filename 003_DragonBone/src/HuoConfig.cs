/*
 * One row of the huo table: twenty-one fields from columns 0 to 20. BeginTime, EndTime, Title,
 * MailTitle and MailInformation are raw text; the rest are ints.
 */
using UnityEngine;
using System;

public class HuoConfig
{
	public int ID;
	public int HID;
	public int Type;
	public int Value;
	public int State;
	public string BeginTime;
	public string EndTime;
	public string Title;
	public int Repeat;
	public string MailTitle;
	public string MailInformation;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	public int Prize5;
	public int Quantity5;
	public HuoConfig() {}
};
