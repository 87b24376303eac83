/*
 * Controls one floor of the level map and its list of level nodes. SetFloorDifficultType clears
 * pending unlock-animation flags and refreshes each node for the chosen difficulty.
 * setYuanzhengDifficultType first sets each node's lock and pass state from the expedition
 * progress index, then refreshes the node.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelFloorLogic : MonoBehaviour
{
	public int FloorConfigId = 0;
	public string LevelNodeConfigIds;
	public GameObject prefabLevelItem;
	public GameObject prefabFriendIcon;
	public GameObject GOFriendIcon;
	public GameObject LegendMask;
	public GameObject GOHeadIcon;

	public UIAtlas LinkSpriteAtlas;
	public bool isShowLevelNodeLinker = false;
	public bool isLinkerInEditorMode = false;
	public DBAnimator HeroAnim;
	private LevelDifficultType _LevelDifficultType;

	public List<LevelNodeLogic> LevelNodeLogicList = new List<LevelNodeLogic>();

	void Start()
	{
		Transform levelGrid = this.transform.FindChild( "LevelGrid" );
		levelGrid.localPosition = new UnityEngine.Vector3( levelGrid.localPosition.x, levelGrid.localPosition.y, -10 );
	}

	/// <summary>
	/// If a current-level effect already sits under the head icon, it is reactivated instead of a
	/// second one being added. A new effect is placed at local z -20.
	/// </summary>
	public void AddHeroAnimation()
	{
		GameObject oldEffect = null;
		UnityUtility.FindChildTraversing( GOHeadIcon.transform, "effect_dangqianguanqia(Clone)", ref oldEffect );
		if ( oldEffect != null )
		{
			oldEffect.SetActive( true );
			return;
		}
		GameObject go = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/effect_dangqianguanqia");
		GameObject effect = NGUITools.AddChild( GOHeadIcon, go );
		effect.transform.localPosition = new Vector3( 0,0,-20 );
	}

	void PlayIdle()
	{
		HeroAnim.CrossFade( "idle", 0.3f );
	}

	/// <summary>
	/// Needs at least one node. The level ids at the first node's NormalLevelConfigID and at
	/// offsets 1000 and 2000 each have a pending unlock animation cleared, but only if that level
	/// is already unlocked.
	/// </summary>
	public void SetFloorDifficultType( LevelDifficultType levelDifficulty )
	{
		_LevelDifficultType = levelDifficulty;		
		LevelInfo info = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[ LevelNodeLogicList[ 0 ].NormalLevelConfigID ];
		if ( info.isLocked == false && info.ShouldUnlockAnim == true )
		{
			info.ShouldUnlockAnim = false;
		}
		info = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[ LevelNodeLogicList[ 0 ].NormalLevelConfigID + 1000 ];
		if ( info.isLocked == false && info.ShouldUnlockAnim == true )
		{
			info.ShouldUnlockAnim = false;
		}
		info = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[ LevelNodeLogicList[ 0 ].NormalLevelConfigID + 2000 ];
		if ( info.isLocked == false && info.ShouldUnlockAnim == true )
		{
			info.ShouldUnlockAnim = false;
		}
		foreach ( LevelNodeLogic logic in LevelNodeLogicList )
		{
			logic.UpdateLevelNode( _LevelDifficultType );
		}
	}
	
	/// <summary>
	/// The first node's unlock-animation flag is cleared unconditionally. Each node's state is set
	/// before the node is redrawn from it.
	/// </summary>
	public void setYuanzhengDifficultType( LevelDifficultType levelDifficulty )
	{
		_LevelDifficultType = levelDifficulty;
		LevelInfo info = Singleton<DataCenter>.Ins.m_LevelData.levelInfos[ LevelNodeLogicList[ 0 ].NormalLevelConfigID ];
		info.ShouldUnlockAnim = false;

		foreach ( LevelNodeLogic logic in LevelNodeLogicList ) 
		{
			setYuanzhengLevelState(logic.NormalLevelConfigID);
			logic.UpdateYuanzhengLevelNode( _LevelDifficultType );
		}
	}

	/// <summary>
	/// Compares currentTowerIdx + 1 directly with the level id. For example, with index 5, level 6
	/// is unlocked, level 5 is passed and level 7 is locked. Level 130019001 is unlocked with an
	/// animation when the index is 0.
	/// </summary>
	private void setYuanzhengLevelState(int _levelId ) {
		if (Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx == 0 && _levelId == 130019001) {
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].isLocked = false;
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].ShouldUnlockAnim = true;
			return;
		}

		//当前关卡数小于本身，那么设置为锁定
		if (Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx + 1 < _levelId ) {
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].isLocked = true;
		}
		//当前关卡数大于本身，那么设置为已经通过
		else if ( Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx + 1 > _levelId) {
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].isPassed = true;
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].isLocked = false;
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].ShouldUnlockAnim = true;
			
		} else {
			Singleton<DataCenter>.Ins.m_LevelData.levelInfos[_levelId].isLocked = false;
		}		
	}
}
