/*
 * Runs a looping tutorial hint that shows how to drag a unit to a spot or onto another unit.
 * ShowDisplay sets up a bobbing arrow at the target and a hand that drags from the unit to the
 * target, both as HOTween sequences that restart on completion. Midway through, the hand links the
 * unit's drag line to the target. Update previews the line at the hand while it is not linked. It
 * calls _ActionFinished and destroys this object once the unit is within 100 units of the marker,
 * and also destroys it if the target or the unit view is gone.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins.Core;
using Holoville.HOTween.Plugins;

public delegate void OnTutoActionFinished();
public class MoveToPosTutoScript : MonoBehaviour {

	/// <summary>
	/// Called when the unit reaches the marker; the caller sets it after ShowDisplay.
	/// </summary>
	public OnTutoActionFinished _ActionFinished;
	public UISprite spriteLocaArrow;
	public UISprite spriteCircle;
	public UISprite spriteHandDrag;
	public GameObject DragNode;
	public GameObject LocaNode;
	Sequence _seqLocaIndi;
	Sequence _seqDragIndi;

	GameObject _fromGo = null;
	GameObject _toGo = null;
	RoleControllerView _rvFrom;
	/// <summary>
	/// True from when the drag line is attached to the target until 0.1 s after the hand fades in
	/// on the next loop; while it is false, Update keeps the line on the hand.
	/// </summary>
	bool isChanged = false;
	DragLineType DestType = DragLineType.Empty;
	
	Vector3 _arrowPos = new Vector3(0, 60);

	void Update () {
		if (_toGo == null || _rvFrom == null) {
			Destroy(this.gameObject);
			return;
		}
		// Only x and y are compared, so depth does not count toward the distance.
		Vector3 pos = new Vector3(_fromGo.transform.localPosition.x, _fromGo.transform.localPosition.y);
		float dis = (LocaNode.transform.localPosition - pos).magnitude;
		if(dis < 100.0f)
		{
			if(_ActionFinished != null)
			{ _ActionFinished(); }
			Destroy(this.gameObject);
		}

		if(!isChanged)
		{
			_rvFrom.SetDragLineDestination(DragNode.transform.localPosition, DragLineType.Empty);
		}
	}

	void OnDestroy() {
		// Stops both sequences, which would otherwise keep restarting themselves through their
		// completion callbacks.
		_seqLocaIndi.enabled = false;
		_seqDragIndi.enabled = false;
	}

	public void ShowDisplay(int fromUid, Vector3 pos) {
		_fromGo = CombatSystem.Ins.getInstanceFromUid (fromUid).gameObject;
		// An empty GameObject carries the target position, so both overloads read _toGo the same
		// way.
		_toGo = new GameObject();
		_toGo.transform.localPosition = pos;
		DestType = DragLineType.Empty;
		LocaNode.transform.localPosition = pos;
		ShowDisplay ();
	}
	public void ShowDisplay(int fromUid, int toUid)
	{
		_fromGo = CombatSystem.Ins.getInstanceFromUid (fromUid).gameObject;
		_toGo = CombatSystem.Ins.getInstanceFromUid (toUid).gameObject;
		LocaNode.transform.localPosition = _toGo.transform.localPosition;
		// Uids of 5000 and up are treated as team members, and lower ones as enemies.
		if(toUid >= 5000)
		{
			DestType = DragLineType.TeamMenber;
		}
		else
		{
			DestType = DragLineType.Enemy;
		}
		_arrowPos = new Vector3(0, 150);
		spriteLocaArrow.transform.localPosition = _arrowPos;
		ShowDisplay ();
	}

	void ShowDisplay() {
		// 箭头动画
		_ShowDisplayLocaIndiAnim ();

		// 手指动画
		_ShowDisplayDragAnim ();


	}
	void _setFalseToChanged()
	{
		isChanged = false;

	}
	void _ShowDisplayLocaIndiAnim() {
		// Each pass moves the arrow to its base and then 20 higher, and the completion callback
		// starts a new pass, so the arrow bobs until this object is destroyed.
		_seqLocaIndi = new Sequence (new SequenceParms().OnComplete(_onfinishLocaIndiAnim));
		_seqLocaIndi.Append (HOTween.To (spriteLocaArrow.transform,
		                               0.5f,
		                               new TweenParms().Prop ("localPosition", _arrowPos)));
		_seqLocaIndi.Append (HOTween.To (spriteLocaArrow.transform,
		                                0.5f,
		                                new TweenParms().Prop ("localPosition",
		                                                       new Vector3(_arrowPos.x, _arrowPos.y + 20))));
		_seqLocaIndi.Play ();
	}

	void _onfinishLocaIndiAnim() {
		_ShowDisplayLocaIndiAnim ();	
	}

	void _ShowDisplayDragAnim() {
		Vector3 fromPos = _fromGo.transform.localPosition;
		Vector3 toPos = _toGo.transform.localPosition;

		// The unit view is fetched again and its selection effect turned on at the start of every
		// loop.
		_rvFrom = _fromGo.GetComponent<RoleControllerView> ();
		_rvFrom.SetShowSelectedEffect (true);

		DragNode.transform.localPosition = fromPos;
		DragNode.transform.localPosition += new Vector3 (0, 0, -10);
		spriteHandDrag.alpha = 0.0f;
		_seqDragIndi = new Sequence(new SequenceParms().OnComplete(_onfinishDragAnim));
		_seqDragIndi.Append (HOTween.To (spriteHandDrag,
		                                 0.1f,
		                                 new TweenParms().Prop("alpha", 1).OnComplete(() => {Invoke("_setFalseToChanged", 0.1f);})));
		_seqDragIndi.Append (HOTween.To (spriteHandDrag.transform,
		                                0.1f,
		                                new TweenParms().Prop ("localRotation",
		                                 new PlugQuaternion(new Vector3(0.0f, 0.0f, 6.0f)))));

		_seqDragIndi.Append (HOTween.To (DragNode.transform,
		                                1.0f,
		                                new TweenParms().Prop ("localPosition", toPos).OnComplete(_ShowLink)));
		_seqDragIndi.Append (HOTween.To (spriteHandDrag.transform,
		                                 0.1f,
		                                 new TweenParms().Prop ("localRotation",
		                                                        new PlugQuaternion(new Vector3(0.0f, 0.0f, 0.0f)))));
		_seqDragIndi.Append (HOTween.To (spriteHandDrag,
		                                 0.1f,
		                                 "alpha",
		                                 0));
		_seqDragIndi.AppendInterval (0.2f);
		_seqDragIndi.Play();
	}

	void _onfinishDragAnim() {
		_ShowDisplayDragAnim ();		
	}

	void _ShowLink() {
		if (DestType == DragLineType.Enemy) {
			_rvFrom.SetDragLineDestination(_toGo.transform, DragLineType.Enemy);
		} else if (DestType == DragLineType.TeamMenber) {
			_rvFrom.SetDragLineDestination(_toGo.transform, DragLineType.TeamMenber);
		}
		isChanged = true;
	}
}
