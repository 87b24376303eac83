/*
 * Shows the notice after a floor is finished. It names the finished floor and the next one, or
 * shows an end message. Clicking it closes the panel and asks floors to reposition.
 */
using UnityEngine;

public class LevelFloorUnlockInformPanelLogic : MonoBehaviour
{
	public UILabel FinishFloorLabel;
	public UILabel AllThreeStarInformLabel;

	private int _CurrentFloorConfigId;

	void Start()
	{
		Transform flagNode = this.transform.FindChild("FlagNode");
		if (flagNode != null)
		{
			UnityUtility.AddUiEffect("EffectLevelFinish", flagNode.gameObject);
		}
	}

	private void RefreshUI()
	{
		string finishedFloorName = Localization.instance.Get( Singleton< ConfigMG >.Ins.m_TowerTable.GetConfigByKey( _CurrentFloorConfigId ).TowerName );
		// Treats the config id plus 1 as the next floor, and uses the end text when no such id is
		// in the table.
		if ( !Singleton< ConfigMG >.Ins.m_TowerTable.GetConfig().ContainsKey( _CurrentFloorConfigId + 1 ) )
		{
			FinishFloorLabel.text = Localization.instance.Get( "Level_end_003" );
		}
		else
		{
			string unlockFloorName = Localization.instance.Get( Singleton< ConfigMG >.Ins.m_TowerTable.GetConfigByKey( _CurrentFloorConfigId + 1 ).TowerName );
			FinishFloorLabel.text = string.Format(Localization.instance.Get("Level_end_001"), finishedFloorName, unlockFloorName);
		}

		AllThreeStarInformLabel.text = string.Format(Localization.instance.Get("Level_end_002"), finishedFloorName);
	}

	public void SetData( int currentFloorConfigId )
	{
		_CurrentFloorConfigId = currentFloorConfigId;
		RefreshUI();
	}

	void OnClick()
	{
		UiFactory.Ins.UnshowUI( base.gameObject );
		// Broadcasts Normal difficulty with the reposition request after the panel is closed.
		Singleton<NotificationMG>.Ins.Broadcast<LevelDifficultType>(AllEvent.Reposition_Level_Floors, LevelDifficultType.Normal);
	}
}
