/*
 * Animates one selectable role on the role-select screen and creates that role on the server.
 * OnEnable loads the skeleton and atlas, then a coroutine builds a grey idle animator and
 * broadcasts Role_Select_Finish_Load. A first click broadcasts Role_Select_Panel_OnSelect so a
 * controller can deselect the others and call NeedSelect here. A second click asks for
 * confirmation, then broadcasts and sends a create-hero request. Selecting steps the role forward
 * with a repeating presentation animation, and deselecting steps it back; both hold a lock until
 * their tween ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Net;
using System.Collections;
using Holoville.HOTween;
using Cmd;

public class RoleSelectRoleScript:MonoBehaviour
{
	public string StringSkeleton;
	public string StringAtlas;
	public UISprite SpriteLabel;
	
	private int _Yoff = 40;
	private DBAnimator _animator;
	private bool _IsSelect;
	private bool _IsPlaying;
	/// <summary>
	/// Static, so the lock is shared by every role: it starts true, clears when a role finishes
	/// loading, and is set while any role steps in or out, blocking clicks on all roles.
	/// </summary>
	private static bool _IsLocked = true;
	private float ClickIntervalValue = 0.5f;

	public void OnEnable()
	{
		DBAnimationMG.Instance.initialize();
		DBAnimationMG.Instance.preloadSkeletonAndAtlas(StringSkeleton, StringAtlas);
		StartCoroutine("_CreateRole");
	}

	IEnumerator _CreateRole()
	{
		// Each step waits one frame, so the animator is created a frame after preloading and
		// configured a frame after that.
		yield return null;

		_animator = DBAnimationMG.Instance.createOneAnimator(StringSkeleton, StringAtlas);
		_animator.transform.parent = transform;
		_animator.transform.localPosition = Vector3.zero;
		_animator.transform.localScale = new Vector3(1f, 1f, 1f);

		yield return null;

		_animator.changeLayer("UILayer");
		// Run speed starts at 0.5 here; _StepOut raises it to 1.2.
		_animator.animation["run"].speed = 0.5f;
		_animator.changeAnimatorColor(AnimColorState.Grey);
		_animator.CrossFade("idle");

		yield return null;
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Select_Finish_Load);
		_IsLocked = false;
	}

	public void OnClick()
	{
		// Clicks are ignored while any role is loading or moving.
		if(_IsLocked) return;
		
		if(!_IsSelect)
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Select_Panel_OnSelect, this);
		}
		else
		{
			ChooseOneRole();
		}
	}

	public void ChooseOneRole()
	{
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000024, Localization.instance.Get(this.name), false, false), _OnClickChoosed);
	}

	private void _OnClickChoosed()
	{
		CreateHero_Request hero = new CreateHero_Request();
		// Maps the object name to a hero template id; other names send the request without setting
		// one.
		switch(name)
		{
			case "Mage":
				hero.templateidx = 440000002;
				break;
			case "Ranger":
				hero.templateidx = 440000003;
				break;
			case "Worrior":
				hero.templateidx = 440000001;
				break;
		}

		// Listeners are told of the chosen request before it is sent to the main server.
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Select_On_Select_Role, hero);

		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_CREATE_HERO, hero);
	}

	public void NeedSelect()
	{
		// A second call while already selected does nothing, so the step-out tween never runs
		// twice.
		if(_IsSelect)
			return;
		
		_IsLocked = true;

		_animator.changeAnimatorColor(AnimColorState.NormalDiffuse);

		_IsSelect = true;

		_HideLabel();
		_StepOut();
	}
		
	private void _HideLabel()
	{
		SpriteLabel.gameObject.SetActive(false);
	}
	
	private void _StepOut()
	{
		Vector3 desPos = transform.localPosition;
		// Moves 40 units down and shrinks to 0.9 over 0.5 seconds; the lock clears only when the
		// move completes.
		desPos.y -= _Yoff;

		_animator.CrossFade("run");
		_animator.animation["run"].speed = 1.2f;
		HOTween.To(transform, 
				   0.5f,
			       new TweenParms().Prop("localPosition", desPos).
				       OnComplete(_OnStepOutToPos));
		
		HOTween.To(transform,
		           0.5f,
		           "localScale",
		           new Vector3(0.9f, 0.9f, 1f));
	}

	private void _OnStepOutToPos()
	{
		_animator.CrossFade("idle");
		StartCoroutine("_StartPresentation");
		_IsLocked = false;
	}

	IEnumerator _StartPresentation()
	{
		// The callback on the start clip clears _IsPlaying, which ends the inner wait. The loop
		// then plays start, goes idle for one second and repeats for as long as the role stays
		// selected.
		_animator.AddCBToAnimationClip("start", ()=>
		                               	{
											_IsPlaying = false;
										}
				                       	);
		while(_IsSelect)
		{
			_IsPlaying = true;
			_animator.CrossFade("start");
			while(_IsPlaying)yield return null;
			_animator.CrossFade("idle");
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	public void NeedUnSelect()
	{
		if(!_IsSelect)
			return;
		
		_IsLocked = true;
		
		// Stops the presentation loop at once rather than waiting for it to see _IsSelect turn
		// false.
		StopAllCoroutines();

		_animator.changeAnimatorColor(AnimColorState.Grey);
		
		_IsSelect = false;
		
		_DisplayLabel();
		_StepBack();
	}
	
	private void _DisplayLabel()
	{
		SpriteLabel.gameObject.SetActive(true);
	}

	private void _StepBack()
	{
		Vector3 desPos = transform.localPosition;
		// Reverses _StepOut: 40 units back up and down to 0.7 scale over 0.5 seconds.
		desPos.y += _Yoff;

		_animator.CrossFade("run");
		HOTween.To(transform, 
			       0.5f,
			       new TweenParms().Prop("localPosition", desPos).
				   OnComplete(_OnStepBackToPos));

		HOTween.To(transform,
		           0.5f,
		           "localScale",
		           new Vector3(0.7f, 0.7f, 1f));
	}
	
	private void _OnStepBackToPos()
	{
		_animator.CrossFade("idle");
		_animator.currentAnimName = String.Empty;
		_IsLocked = false;
	}

	private void Start()
	{
		gameObject.AddComponent<ClickInterval>().ClickIntervalValue = ClickIntervalValue;
	}
}
