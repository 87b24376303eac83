/*
 * Plays the intro overlay for a tower floor. SetFloorConfigId loads the floor config and fades in
 * the background, name, phase and text. When that fade ends, the skip button appears and a
 * coroutine waits five seconds, fades the node out and destroys the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelFloorIntroPanelLogic : MonoBehaviour
{

	public GameObject SkipBtn;
	public TweenAlpha NameNodeTweenAlpha;
	public TweenAlpha FloorIntroNodeTweenAlpha;
	public UITexture BGTexture;
	public UILabel IntroTextLabel;
	public UILabel FloorNameLabel;
	public UILabel FloorIndexLabel;

	public Collider StorySkipCollider;
	public GameObject StoryGo;
	public UILabel FloorSkipInforLabel;
	public UILabel SkipBtnLabel;

	private string _IntroTextStr;
	private TowerConfig _LevelFloorConfig;
	/// <summary>
	/// Skip clicks are ignored until the fade-in finishes.
	/// </summary>
	private bool _IsFadeInFinished = false;

	void Start()
	{
		FloorSkipInforLabel.text = Localization.Localize( "prefabs_54_01" );
		SkipBtnLabel.text = Localization.Localize( "prefabs_54_02" );

		UIEventListener.Get( SkipBtn ).onClick = OnSkipBtnClicked;

		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Reposition_Level_Floors);
	}

	private void IntroFadeIn( UITweener tween )
	{
		TexTexture background = Singleton<TextureAtlasMG>.Ins.getTextureByWholeFile( _LevelFloorConfig.TowerBackgroundName, "Level/Image/" + _LevelFloorConfig.TowerBackgroundPath + "/" );
		if ( background != null )
		{
			background.setUITexture( BGTexture );
		}

		FloorNameLabel.text = Localization.instance.Get( _LevelFloorConfig.TowerName );
		FloorIndexLabel.text = Localization.instance.Get( _LevelFloorConfig.TowerPhaseDesc );
		IntroTextLabel.text = Localization.instance.Get( _LevelFloorConfig.TowerText );

		StorySkipCollider.enabled = false;

		FloorIntroNodeTweenAlpha.gameObject.SetActive( true );
		FloorIntroNodeTweenAlpha.Play( true );
		// The handler is attached after Play, and IntroFadeOut replaces it later so the reverse
		// tween destroys the panel.
		FloorIntroNodeTweenAlpha.onFinished = OnIntroFadeInFinished;
    }

	private void OnIntroFadeInFinished( UITweener tween )
	{
		StartCoroutine( "RollIntroText" );
		_IsFadeInFinished = true;
		SkipBtn.SetActive( true );
		FloorSkipInforLabel.gameObject.SetActive( true );
	}

	IEnumerator RollIntroText()
	{
		// Keeps the intro on screen for five seconds before fading it out.
		yield return new WaitForSeconds( 5 );
		IntroFadeOut();
	}

	private void IntroFadeOut()
	{
		// Toggle plays the alpha tween in reverse, turning the fade-in into a fade-out.
		FloorIntroNodeTweenAlpha.Toggle();
		FloorIntroNodeTweenAlpha.onFinished = DestroySelf;
	}

	private void DestroySelf( UITweener tween )
	{
		GameObject.Destroy( this.gameObject );
	}

	/// <summary>
	/// The panel shows nothing until this is called. It starts the fade-in directly, with no
	/// preceding tween.
	/// </summary>
	public void SetFloorConfigId( int id )
	{
		_LevelFloorConfig = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey( id );
		IntroFadeIn( null );
	}

	void OnSkipBtnClicked( GameObject go )
	{
		if ( !_IsFadeInFinished )
		{
			return;
		}

		DestroySelf( null );
	}
}
