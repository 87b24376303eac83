/*
 * Runs the nearby-players chat screen. On start it listens for the role list and sends
 * TP_ENTER_LOCAL, then TP_LOCAL_ROLES. On destroy it sends TP_EXIT_LOCAL and removes the listener.
 * Each received role becomes a FriendItem under the grid, and clicking one passes its uid and name
 * to ChatAreaUILogic to open private chat.
 */
using UnityEngine;
using Net;
using Cmd;

public class ChatPanelUILogic : MonoBehaviour {

	// Prefabs
	public UIGrid FrendGrid;
	public GameObject BackBtn;
	public ChatAreaUILogic ChatLogic;
	// Use this for initialization
	void Start () {
		Singleton<NotificationMG>.Ins.AddListener <SimpleRole_List> (AllEvent.Chat_Recieve_Role_List, OnRecieveRoleList);
		UIEventListener.Get (BackBtn).onClick = OnBackBtnClicked;
		//获取周边玩家列表, 随机
		ChatProtocol.ChatLocal_Request req = new ChatProtocol.ChatLocal_Request ();
		BaseMonoMG<NetMG>.Ins.SendToMainSrv (NetProtocol.TP_ENTER_LOCAL, req);
		
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>( NetProtocol.TP_LOCAL_ROLES, null );
	}

	void OnEnable () {
		// Flags the grid to reposition whenever the object is enabled again.
		FrendGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	
	void OnDestroy () {
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object> (NetProtocol.TP_EXIT_LOCAL, null);
		Singleton<NotificationMG>.Ins.RemoveListener <SimpleRole_List> (AllEvent.Chat_Recieve_Role_List, OnRecieveRoleList);
	}
	
	void OnBackBtnClicked (GameObject obj)
	{
		UiFactory.Ins.UnshowUI (gameObject, UIEffectType.SwitchOut);
	}
	
	void OnFriendItemClicked (GameObject obj)
	{
			SimpleRole role = obj.GetComponent<FriendItemUILogic> ().RoleInfor;
			CheckPrivateMsgTag (role.uid, role.rolename);
	}
	
	void OnRecieveRoleList (SimpleRole_List roleList)
	{
		foreach (SimpleRole item in roleList.list) 
		{
			// Each role list received adds new items without removing earlier ones, and the grid
			// is repositioned once after the loop.
			GameObject go = (GameObject)Instantiate(
                    DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/FriendItem"));
			go.transform.parent = FrendGrid.transform;
			go.transform.localScale = new Vector3 (1, 1, 1);
			go.transform.localPosition = new Vector3 (0, 0, 0);
			UIEventListener.Get (go).onClick = OnFriendItemClicked;
			go.GetComponent<FriendItemUILogic> ().SetData (item);
		}
		FrendGrid.Reposition ();
	}

	public void CheckPrivateMsgTag (int uid, string name)
	{
		ChatLogic.CheckPrivateMsgTag(uid, name);
	}
	
	public void SetDefaultSelectedChannel(TalkLocalType defaultSelectedChannel)
	{
		ChatLogic.SetDefaultSelectedChannel(defaultSelectedChannel);
	}
}
