/*
 * Wraps the chat panel: it localizes the four tab labels, wires the back button, and forwards
 * SetDefaultTag to ChatMsgListLogic. Awake sets the friend data's IsInFriend flag if it was not
 * already set, and OnDestroy clears it only in that case, so an outer panel that set the flag
 * keeps it. Start also posts a UI enable event and broadcasts Chat_Show_Red_Point with false.
 */
using UnityEngine;
using Net;

public class ChatPanelProLogic : MonoBehaviour {
	
	
	public GameObject BackBtn;
	
	public ChatMsgListLogic ChatLogic;
	
	public UILabel WorldLabel;
	public UILabel PublicLabel;
	public UILabel GuildLabel;
	public UILabel PrivateLabel;
	
	
	bool ifFriendPanelExist;
	
	void Awake()
	{
		ifFriendPanelExist = Singleton<DataCenter>.Ins.m_FriendData.IsInFriend;
		if (!ifFriendPanelExist) 
		{
			Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = true;
		}
	}
	
	void Start () {
		UIEventListener.Get (BackBtn).onClick = OnBackBtnClicked;
		WorldLabel.text = Localization.instance.Get("Chat_World");
		PublicLabel.text= Localization.instance.Get("Chat_Public");
		GuildLabel.text = Localization.instance.Get("Guild_Guild");
		PrivateLabel.text = Localization.instance.Get("Chat_Private");
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.JiuGuan , EventHandleType.Immediately, EventHandleType.InUpdate);
		
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Chat_Show_Red_Point, false);
	}
	
	void OnDestroy()
	{
		if (!ifFriendPanelExist) 
		{
			Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = false;
		}
	}
	void OnBackBtnClicked (GameObject obj)
	{
		UiFactory.Ins.UnshowUI (gameObject, UIEffectType.None);
	}
	
	public void SetDefaultTag(TalkLocalType defaultTag, int uid = 0, string name=""){
		ChatLogic.SetDefaultTag(defaultTag, uid, name);
	}
	
	public void getNewMessage(){
		// Asks the server for chat messages with CP_LOAD_TALK and no payload.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>( NetProtocol.CP_LOAD_TALK , null );
	}
}
