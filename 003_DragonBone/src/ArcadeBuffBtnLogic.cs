/*
 * Implements one arcade buff button that spends arcade score to change properties on living player
 * actors. Each click adds one to a shared per-buff use count, and the label shows the value
 * multiplied by that count.
 */
using UnityEngine;

public class ArcadeBuffBtnLogic : MonoBehaviour {

	public UITexture PropTexture;
	public UILabel PropValueLabel;

	private DungeonBUFFConfig _ConfigBuffData;

	public void SetData( DungeonBUFFConfig configdata )
	{
		_ConfigBuffData = configdata;

		// The first comma-separated attribute id chooses the label format. Ids above 100 show a
		// percent sign, and the label starts at +0 or +0%.
		if( int.Parse( _ConfigBuffData.AttributeType.Split(',')[0] ) > 100 )
		{
			PropValueLabel.text = string.Format( "+{0}%", 0 );
		}
		else
		{
			PropValueLabel.text = string.Format( "+{0}", 0 );
		}

		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName( _ConfigBuffData.IconName, _ConfigBuffData.IconAtlas );
		if( null != tex )
		{
			tex.setUITexture( PropTexture );
		}		

		PropTexture.transform.localScale = new Vector3( 49, 49, 1 );
	}


	// Click
	void OnClick()
	{
		AffectProperty();
	}

	/// <summary>
	/// The score must cover CostNum, or an alert is shown and nothing changes.
	/// </summary>
	void AffectProperty()
	{
		if( Singleton<ArcadeMG>.Ins._ArcadeData.score < _ConfigBuffData.CostNum )
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData( 210100040 ) );	
			return;
		}

		foreach( int actorid in Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds )
		{
			// Dead actors get neither the property change nor the effect.
			if( Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorid]._State.IsState( ActorStateType.Dead ) )
				continue;

			// Each listed attribute id gets its own change event, and every event carries the same
			// AttributeNum.
			string[] attributeTypeArray = _ConfigBuffData.AttributeType.Split( ',' );
			foreach( string att in attributeTypeArray )
			{
				CombatEventData affectdata = new CombatEventData( int.Parse(att), _ConfigBuffData.AttributeNum, actorid, HitState.Normal );
				ClientLogic.Ins.SendEventToLogic( CombatEvent.Actor_Data_Property_Change, actorid, affectdata );				
			}

			// play effect 
			PlayEffect( _ConfigBuffData.RelateEffect, actorid );
		}


		// The use count is kept per buff ID in the combat data, outside this button. It goes up
		// once per click, no matter how many actors were affected.
		if( Singleton<DataCenter>.Ins.m_CombatData.ArcadeBuffUsedDict.ContainsKey( _ConfigBuffData.ID ) )
		{
			Singleton<DataCenter>.Ins.m_CombatData.ArcadeBuffUsedDict[_ConfigBuffData.ID]++;
		}
		else
		{
			Singleton<DataCenter>.Ins.m_CombatData.ArcadeBuffUsedDict.Add( _ConfigBuffData.ID, 1 );
		}

		// update value
		if( int.Parse( _ConfigBuffData.AttributeType.Split(',')[0] ) > 100 )
		{
			// For example, AttributeNum 5 used 3 times shows +15%.
			PropValueLabel.text = string.Format( "+{0}%", _ConfigBuffData.AttributeNum * Singleton<DataCenter>.Ins.m_CombatData.ArcadeBuffUsedDict[_ConfigBuffData.ID] );

		}
		else
		{
			PropValueLabel.text = string.Format( "+{0}", _ConfigBuffData.AttributeNum * Singleton<DataCenter>.Ins.m_CombatData.ArcadeBuffUsedDict[_ConfigBuffData.ID] );
		}

		// show alert
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData( 210100085, ("-" + _ConfigBuffData.CostNum.ToString()), false, false) );
		

		// deduct score
		Singleton<ArcadeMG>.Ins._ArcadeData.score -= _ConfigBuffData.CostNum;
	}


	void PlayEffect( int effectId, int targetID )
	{
		// The effect is bound to the target actor's scene instance with direction 0.
		EffectMG.BindInfo _Info = new EffectMG.BindInfo();
		_Info._iDir = 0;
		_Info._BindObject = CombatSystem.Ins.getInstanceFromUid( targetID );
		Singleton<EffectMG>.Ins.PlayEffectArray( effectId.ToString(), _Info, EffectStyle.Play_Effect_File_Bind_Object );
	}
}
