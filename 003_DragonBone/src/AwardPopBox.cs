/*
 * Shows the pending reward list from the global award controller as a grid of AwardItemSlot
 * children, then closes on confirm. Awake creates one prefab child per entry under AwardLayer,
 * fills each by index and repositions the grid. The scale tween's finish posts the enable-UI
 * event, and OnDestroy posts the matching disable event. Confirm, or CloseSelf after the
 * SetAutoClose delay, destroys the box and broadcasts one of two events, chosen by
 * setYuanzhengState.
 */
using System;
using Cmd;
using System.Collections.Generic;
public class AwardPopBox : UnityEngine.MonoBehaviour {
	public UILabel ConfirmBtnLabel;

	public UnityEngine.GameObject confirmBtn;

	public UnityEngine.GameObject awardItemPrefab;

	public UnityEngine.GameObject AwardLayer;

	/// <summary>
	/// Set only by setYuanzhengState; it chooses which event confirm broadcasts.
	/// </summary>
	private bool isInYuanzheng;

	private List<ItemData_Response> mItemIdList = new List<ItemData_Response>();

	private List<UnityEngine.GameObject> mItems = new List<UnityEngine.GameObject>();

	private void Awake()
	{
		this.ConfirmBtnLabel.text = Localization.Localize("prefabs_11_01");
		this.SetAwardItemData(Singleton<GlobalMG>.Ins.m_AwardController.GetAwardItemList());
		UIEventListener.Get(this.confirmBtn).onClick = new UIEventListener.VoidDelegate(this.OnConfirmBtnClick);
		this.UpdateAwardItems();
	}

	private void Start()
	{
		UnityEngine.GameObject gameObject = base.transform.FindChild("Off/Title").gameObject;
		if (gameObject != null)
		{
			UnityUtility.AddUiEffect("EffectGetReward", gameObject);
		}
		base.GetComponent<TweenScale>().onFinished = new UITweener.OnFinished(this.OnFinish);
	}

	private void OnDestroy()
	{
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.GetAward, null, EventHandleType.InUpdate);
	}

	private void OnFinish(UITweener tween)
	{
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.GetAward, EventHandleType.Immediately, EventHandleType.InUpdate);
	}

	private void SetAwardItemData(List<ItemData_Response> itemlist)
	{
		this.mItemIdList = itemlist;
		this.findResourceSlot();
	}

	private void findResourceSlot()
	{
		// Only adds children, so mItems[i] pairs with mItemIdList[i] by index; a second call would
		// append another set.
		for (int i = 0; i < this.mItemIdList.Count; i++)
		{
			UnityEngine.GameObject item = NGUITools.AddChild(this.AwardLayer, this.awardItemPrefab, true);
			this.mItems.Add(item);
		}
		this.UpdateAwardItems();
	}

	private void RepositionAwardLayer()
	{
		this.AwardLayer.GetComponent<UIMyGrid>().Reposition();
	}

	private void UpdateAwardItems()
	{
		for (int i = 0; i < this.mItems.Count; i++)
		{
			// Collider enabled so each slot is clickable; the info position is zero.
			this.mItems[i].transform.GetComponent<AwardItemSlot>().SetItemData(this.mItemIdList[i].itemidx, this.mItemIdList[i].itemnum, true, default(UnityEngine.Vector3));
		}
		this.RepositionAwardLayer();
	}

	private void OnConfirmBtnClick(UnityEngine.GameObject obj)
	{
		// Object.Destroy is deferred to the end of the frame, so the broadcast below still runs.
		UnityEngine.Object.Destroy(base.gameObject);
		if (this.isInYuanzheng)
		{
			Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.On_Get_Award_Yuan_Zheng, true);
		}
		else
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Been_Reward);
		}
	}

	/// <summary>
	/// Delay is in seconds, so the default closes the box five seconds later through CloseSelf.
	/// </summary>
	public void SetAutoClose(int delay = 5)
	{
		base.Invoke("CloseSelf", (float)delay);
	}

	private void CloseSelf()
	{
		// Removes an open item-info modal by its instantiated name so it does not outlive the box.
		UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("ItemStaticsInfo(Clone)");
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		this.OnConfirmBtnClick(null);
	}

	public void setYuanzhengState()
	{
		this.isInYuanzheng = true;
	}
}
