/*
 * Panel that lists roles the player can add as friends. SetFriendData creates one row per role and
 * sizes the background. Each row's add click triggers a refresh broadcast, which repositions the
 * grid or, once no rows remain, destroys the panel.
 */
using System;
using Cmd;

public class FriendAddPanelLogic : UnityEngine.MonoBehaviour {

    public UnityEngine.GameObject BackBtn;
    public UIGrid FrendGrid;
    public UnityEngine.Transform BGSprite;
    public UnityEngine.GameObject DragArrow;
    public UILabel FriendAddLabel;

	// Use this for initialization
	void Start () {
        FriendAddLabel.text = Localization.Localize("prefabs_42_01");
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Refresh_Friend_Add_List, refreshGridUI);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;   
	}

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Friend_Refresh_Friend_Add_List, refreshGridUI);
    }

    void OnBackBtnClicked(UnityEngine.GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }

    public void SetFriendData(Cmd.SimpleRole_List rolesData)
    {
        foreach (SimpleRole role in rolesData.list)
        {
            UnityEngine.GameObject newItem = NGUITools.AddChild(FrendGrid.gameObject, DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/FriendPanel/FriendAddItem") as UnityEngine.GameObject);
            newItem.GetComponent<FriendAddItemLogic>().SetData(role);
        }
        FrendGrid.Reposition();

        // The background grows 99 units for each row after the first, capped at four rows, and the
        // drag arrow is shown when there are more. Six roles give ItemCount 4 and add 297 to the
        // current y scale; this adds on top of any earlier call.
        int ItemCount = rolesData.list.Count;
        if (ItemCount > 4)
        {
            ItemCount = 4;
            DragArrow.SetActive(true);
        }

        BGSprite.localScale = new UnityEngine.Vector3(BGSprite.localScale.x, BGSprite.localScale.y + (ItemCount - 1) * 99, 1);

    }

    public void refreshGridUI()
    {
        if (FrendGrid.transform.childCount <= 0)
        {
            closePanel();
        }
        else
        {
            // Reposition is deferred 0.02 seconds through Invoke by method name, so refreshUI must
            // keep that name.
            this.Invoke("refreshUI", 0.02f);
        }
    }

    public void closePanel()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    void refreshUI()
    {
        FrendGrid.Reposition();
    }
}
