/*
 * One Hit row: int ID from column 0, raw strings Hit and Hurt.
 */
using UnityEngine;

public class HitConfig
{
	public int ID;
	public string Hit;
	public string Hurt;
	public HitConfig() {}
};
