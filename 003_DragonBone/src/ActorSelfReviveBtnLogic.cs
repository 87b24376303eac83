/*
 * Runs a timed, token-paid self-revive offer for one combat actor. ShowReviveBtn opens the offer
 * and Update counts it down, hiding the button when time runs out. A click checks and deducts the
 * token cost, then attaches a revive skill to the actor and sends a relive request whose reply
 * handler removes itself. SetData must supply the actor id before any click.
 */
using UnityEngine;
using Net;

public class ActorSelfReviveBtnLogic : MonoBehaviour {
	
	public UILabel TimeCountLabel;
	public TweenScale twScale;
	public GameObject SelfReviveBtn;
	public GameObject GemCostGO;
	public UISprite BGSprite;

	private int _roleId;
	/// <summary>
	/// Seconds left on the current offer; it is refilled from _stayTime by ShowReviveBtn.
	/// </summary>
	private float _stayCount = 0f;
	private float _stayTime = 20f;

	private int _gemCost = 10;

	// Use this for initialization
	void Start () {
		UIEventListener.Get( SelfReviveBtn ).onClick = OnReviveBtnClicked;
	}
	
	// Update is called once per frame
	void Update () {
		if( gameObject.activeSelf == false )
			return;

		// The countdown uses scaled time, so it stops while Time.timeScale is 0.
		_stayCount -= Time.deltaTime;

		if( _stayCount <= 0 )
		{
			_stayCount = 0;
			SelfReviveBtn.SetActive(false);
			GemCostGO.SetActive(false);

			BGSprite.color = Color.black ;
		}
		else
		{
			// Rounds up for display: 19.3 seconds left shows as 20, and 0.4 shows as 1.
			TimeCountLabel.text = ( (int)_stayCount+1 ).ToString();
		}

	}

	void OnReviveBtnClicked( GameObject go )
	{
		if( Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNot(ResourceType.TOKEN, _gemCost , 0) == false )
		{
			//visible money is not engough 
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData( 210100100 ) );	
			return;
		}
		
		// The cost is deducted through the token-change broadcast before the server has answered.
		Singleton<NotificationMG>.Ins.Broadcast<int>( AllEvent.Player_Token_Change, -_gemCost );

		// _roleId indexes the combat actor table, so SetData must have been called first.
		Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleId]._Transform.gameObject.AddComponent<SkillSpecialSelfRevive>().SetTargetUID(_roleId);

		//remove the revive card
		SelfReviveBtn.SetActive(false);
		GemCostGO.SetActive(false);
		BGSprite.enabled = false ;
		
		// The handler is registered before the request is sent so that the reply is not missed.
		EventMG.ProtocolEvent.AddFunc( NetProtocol.CP_TOWER_RELIVE, OnReviveSrvResponse );
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>( NetProtocol.CP_TOWER_RELIVE, null ) ;
	}

	void OnReviveSrvResponse( object _Data)
	{
		// Unregisters at once so that each request is handled by exactly one reply.
		EventMG.ProtocolEvent.DelFunc( NetProtocol.CP_TOWER_RELIVE, OnReviveSrvResponse );

		ushort _htIndex = (ushort)EventData.First(_Data);

		if( _htIndex != 0 )
		{
			Debug.Log("Actor revive server return error: " + _htIndex.ToString() );
			return ;
		}
	}

	// public method
	public void SetData( int roleId )
	{
		_roleId = roleId;
	}

	public void ShowReviveBtn()
	{
		gameObject.SetActive( true );
		SelfReviveBtn.SetActive(true);
		GemCostGO.SetActive(true);
		BGSprite.enabled = true;
		
		// Restarts the countdown at the full 20 seconds on every call.
		_stayCount = _stayTime;
		BGSprite.color = Color.red;
	}
}
