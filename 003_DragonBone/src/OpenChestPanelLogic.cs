/*
 * Runs the open-chest sequence. A DragonBones animator is created in Awake and plays idle. A click
 * on Chest checks bag space, sends a consume request for useItemId and plays move. The
 * Open_Chest_Success notification then drives ShowGetItem, which fills AwardItem and the title
 * from the first list entry and schedules ShowEffect at 1 s and ShowAwardItem at 1.2 s. The root
 * collider stays off from the click until the award shows; after that, a click on the panel
 * destroys it. SetUseItemId must be called before the chest is clicked.
 */
using System;
using Cmd;
public class OpenChestPanelLogic : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Chest;

	public UnityEngine.GameObject TutoPanel;

	public UnityEngine.GameObject Taoguanbaokai01;

	public UnityEngine.GameObject AwardItem;

	private DBAnimator _animator;

	public UILabel Title;

	private int useItemId;

	private UnityEngine.GameObject UiEffect;

	private ItemList_Response awardList;

	private void Awake()
	{
		this._animator = DBAnimationMG.Instance.createOneAnimator("taoguan", "taoguan");
		RoleHeadIamgeAnimation.SetLayer(this._animator.transform.gameObject);
		this._animator.transform.parent = base.transform;
		this._animator.transform.localPosition = new UnityEngine.Vector3(0f, -22f, -1f);
		this._animator.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
		this._animator.changeLayer("UILayer");
		this._animator.Play("idle", 0);
		// Removed in OnDestroy through a new delegate for the same method; delegate equality
		// matches on target and method.
		Singleton<NotificationMG>.Ins.AddListener<ItemList_Response>(AllEvent.Open_Chest_Success, new Callback<ItemList_Response>(this.ShowGetItem));
	}

	private void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<ItemList_Response>(AllEvent.Open_Chest_Success, new Callback<ItemList_Response>(this.ShowGetItem));
	}

	private void Start()
	{
		UIEventListener.Get(this.Chest).onClick = new UIEventListener.VoidDelegate(this.OpenChestClick);
	}

	public void SetUseItemId(int itemID)
	{
		this.useItemId = itemID;
	}

	private void OpenChestClick(UnityEngine.GameObject obj)
	{
		try
		{
			// When the bag-space check fails, nothing is sent and the chest stays clickable.
			if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 1, true, 0, null))
			{
				return;
			}
			Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrentUseItem(this.useItemId, 1);
			ConsumeItem_Request consumeItem_Request = new ConsumeItem_Request();
			consumeItem_Request.itemidx = this.useItemId;
			// Template id comes from the player's item data for useItemId.
			consumeItem_Request.templateidx = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[this.useItemId]._ConfigId;
			consumeItem_Request.itemnum = 1;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<ConsumeItem_Request>(Net.NetProtocol.CP_CONSUME_ITEM, consumeItem_Request);
			// The collider stays off while the response is pending, so OnClick cannot destroy the
			// panel mid-sequence.
			base.transform.GetComponent<UnityEngine.BoxCollider>().enabled = false;
			this.TutoPanel.SetActive(false);
			this.Chest.SetActive(false);
			this._animator.Play("move", 0);
			this.Taoguanbaokai01.SetActive(true);
		}
		catch (Exception ex)
		{
			// An exception thrown after some of the steps above leaves them applied and is only
			// logged.
			DebugEx.Error("OpenChestClick10" + ex.Message, new object[0]);
		}
	}

	private void AddUiEffect()
	{
		UnityEngine.GameObject gameObject = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/taoguanbaokai02");
		// The effect is loaded once; later calls reuse the instance and only reset its layer and
		// position.
		if (gameObject != null && this.UiEffect == null)
		{
			this.UiEffect = NGUITools.AddChild(base.gameObject, gameObject, true);
		}
		if (this.UiEffect == null)
		{
			return;
		}
		RoleHeadIamgeAnimation.SetLayer(this.UiEffect);
		this.UiEffect.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -2f);
	}

	private void ShowGetItem(ItemList_Response reponse_data)
	{
		this.awardList = reponse_data;
		// Only the first entry is shown, because the break ends the loop after one pass. An empty
		// list leaves the slot and title unchanged but still schedules the timed steps.
		foreach (ItemData_Response current in reponse_data.list)
		{
			this.AwardItem.GetComponent<AwardItemSlot>().SetItemData(current.itemidx, current.itemnum, false, default(UnityEngine.Vector3));
			this.Title.text = string.Format(Localization.instance.Get("openjug"), " " + OpenChestPanelLogic.ReturnStringByConfigID(current.templateidx));
			break;
		}
		base.Invoke("ShowEffect", 1f);
		base.Invoke("ShowAwardItem", 1.2f);
	}

	private void ShowEffect()
	{
		this._animator.Play("boom", 0);
		this.Taoguanbaokai01.SetActive(false);
		this.AddUiEffect();
	}

	private void ShowAwardItem()
	{
		base.transform.GetComponent<UnityEngine.BoxCollider>().enabled = true;
		this.Title.transform.gameObject.SetActive(true);
		this.AwardItem.SetActive(true);
		// Forwards the whole stored list, not just the first entry that was displayed, together
		// with false.
		Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response, bool>(AllEvent.Use_Item_Box_Success, this.awardList, false);
	}

	/// <summary>
	/// Qualities 0 and 1 return the plain localized name, and 2 to 4 wrap it in an NGUI color tag.
	/// Any other quality returns the empty string.
	/// </summary>
	public static string ReturnStringByConfigID(int id)
	{
		string result = string.Empty;
		ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(id);
		int quality = configByKey.Quality;
		switch (quality)
		{
		case 0:
			result = Localization.instance.Get(configByKey.NameKey);
			break;
		case 1:
			result = Localization.instance.Get(configByKey.NameKey);
			break;
		case 2:
			result = "[4051A9]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 3:
			result = "[9A14BD]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		case 4:
			result = "[C05D13]" + Localization.instance.Get(configByKey.NameKey) + "[-]";
			break;
		}
		
		return result;
	}

	private void OnClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void Update()
	{
	}
}
