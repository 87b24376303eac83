/*
 * One GongFang row: ID and three coefficients from columns 0 to 3.
 */
using UnityEngine;

public class GongFangConfig
{
	public int ID;
	public int Coefficient1;
	public int Coefficient2;
	public int Coefficient3;
	public GongFangConfig() {}
};
