/*
 * Pairs each buff button with a dungeon buff config in the order the table's Values enumerate.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArcadeBuffBtnListLogic : MonoBehaviour {

	public List<ArcadeBuffBtnLogic> BuffBtns;
	private List<DungeonBUFFConfig> _ConfigBuffList;

	void Start()
	{
		_ConfigBuffList = new List<DungeonBUFFConfig>( Singleton<ConfigMG>.Ins.m_DungeonBUFFTable.GetConfig().Values );

		// This expects the table to hold at least as many configs as there are buttons.
		for( int i = 0; i < BuffBtns.Count; ++i )
		{
			BuffBtns[i].SetData( _ConfigBuffList[i] );
		}
	}
}
