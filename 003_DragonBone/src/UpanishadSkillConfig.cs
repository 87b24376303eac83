/*
 * A plain data class with an ID, a description, a main skill ID and two cost item and amount
 * pairs.
 */
using UnityEngine;

public class UpanishadSkillConfig
{
	public int ID;

	public string Describe;

	public int SkillMainId;

	public int CostItem1;

	public int CostNum1;

	public int CostItem2;

	public int CostNum2;
}
