/*
 * One GameEvent row; four int fields read from columns 0 to 3.
 */
using UnityEngine;

public class GameEventConfig
{
	public int ID;
	public int EventMode;
	public int AdditionalID;
	public int ConditionData;
	public GameEventConfig() {}
};
