/*
 * Sends the UI to the screen named by a quest's JumpUI, passing the AdditionalID of the quest's
 * game event; a JumpUI of zero or less does nothing.
 */
using UnityEngine;

public class QuestUtility
{
	public static void QuestJump(int _iQuest)
	{
		QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData(_iQuest);

		int JumpUI = QuestData._QuestConfig.JumpUI;
		if(JumpUI <= 0)
		{
			return;
		}

		int GameEventID = QuestData._QuestConfig.GameEventID;
		int AdditionID = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(GameEventID).AdditionalID;

		Singleton<PanelJumpMG>.Ins.JumpByConfigID(JumpUI, AdditionID);
	}
}
