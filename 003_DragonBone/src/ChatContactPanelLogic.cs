/*
 * Small popup of actions for one player UID: it labels its buttons and shows either the
 * friend-only buttons (praise, challenge) or the add-friend button, depending on friendship. Every
 * action hands the UID to another panel or controller and then destroys the popup. SetFriendUID
 * must be called before Start runs, since Start reads _friendUID to choose the layout.
 */
using UnityEngine;
using Cmd;
using Net;


public class ChatContactPanelLogic : MonoBehaviour {

    public UIGrid GridLayer;
    public UISprite Bg;
    public UIButton AddFriendBtn;
    public UIButton SendMsgBtn;
    public UIButton ShowFriendTeamBtn;
    public UIButton PraiseBtn;
    public UIButton ChallangeBtn;

    public UILabel checkMsg;
    public UILabel addFriend;
    public UILabel sendMsg;
    public UILabel PraiseBtnLabel;
    public UILabel ChallangeBtnLabel;

    private int _friendUID;
    /// <summary>
    /// Optional; when null, sending a message opens a new chat panel instead of reusing the given
    /// one.
    /// </summary>
    private ChatMsgListLogic _chatLogic = null;


	void Start () 
    {
        UIEventListener.Get(AddFriendBtn.gameObject).onClick = OnAddFriendBtnClicked;
        UIEventListener.Get(SendMsgBtn.gameObject).onClick = OnSendMsgBtnClicked;
        UIEventListener.Get(ShowFriendTeamBtn.gameObject).onClick = OnShowFriendTeamBtnClicked;
        UIEventListener.Get(PraiseBtn.gameObject).onClick = OnPraiseFriendBtnClicked;
        UIEventListener.Get(ChallangeBtn.gameObject).onClick = OnChallangeFriendBtnClicked;
        setPanelLabel();
        setAllBtnState();
    }
    
    //初始化label
    void setPanelLabel()
    {
        checkMsg.text = Localization.instance.Get("prefabs_68_01");
        addFriend.text = Localization.instance.Get("prefabs_68_02");
        sendMsg.text = Localization.instance.Get("prefabs_68_03");
        PraiseBtnLabel.text = Localization.instance.Get("Friend_018");
        ChallangeBtnLabel.text = Localization.instance.Get("Friend_019");
    }
    
    //初始化按钮
    void setAllBtnState()
    {
        // Only the background's y scale changes: 200 with four buttons for a friend, 150 with
        // three otherwise; x and z are kept.
        Vector3 temp = Bg.transform.localScale;
        if (Singleton<DataCenter>.Ins.m_FriendData.isMyFriend(_friendUID))
        {
            AddFriendBtn.gameObject.SetActive(false);
            SendMsgBtn.gameObject.SetActive(true);
            ShowFriendTeamBtn.gameObject.SetActive(true);
            PraiseBtn.gameObject.SetActive(true);
            ChallangeBtn.gameObject.SetActive(true);
            Bg.transform.localScale = new Vector3(temp.x, 200, temp.z);
        }
        else
        {
            AddFriendBtn.gameObject.SetActive(true);
            SendMsgBtn.gameObject.SetActive(true);
            ShowFriendTeamBtn.gameObject.SetActive(true);
            PraiseBtn.gameObject.SetActive(false);
            ChallangeBtn.gameObject.SetActive(false);
            Bg.transform.localScale = new Vector3(temp.x, 150, temp.z);
        }
        // Re-lays the grid after the buttons' active states change.
        GridLayer.Reposition();
    }

    /// <summary>
    /// A click on the popup itself closes it.
    /// </summary>
    void OnClick()
    {
        GameObject.Destroy(this.gameObject);
    }

    void OnShowFriendTeamBtnClicked(GameObject go)
    {
        var obj = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false, UIEffectType.None);
        obj.GetComponent<TeamInforPanelLogic>().SetFriendUID(_friendUID, 0, TeamType.Firend_Team);
        GameObject.Destroy(this.gameObject);
    }

    void OnSendMsgBtnClicked(GameObject go)
    {
        // Either way the name comes from ContactNameDict, which must contain _friendUID or the
        // lookup throws.
        if (_chatLogic == null)
        {
            var obj = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.None);
            obj.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, _friendUID, Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict[_friendUID]);
        }
        else
        {
            _chatLogic.SetDefaultTag(TalkLocalType.Talk_Local_None, _friendUID, Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict[_friendUID]);
        }

       // The popup closes after either path.
       GameObject.Destroy(this.gameObject);
    }

    void OnAddFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(_friendUID,null);
        GameObject.Destroy(this.gameObject);
    }
    
    void OnPraiseFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PraiseFriend(_friendUID);
        GameObject.Destroy(this.gameObject);
    }
    
    void OnChallangeFriendBtnClicked(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.PrepareFriendChallange(_friendUID);
        GameObject.Destroy(this.gameObject);
    }
    
    public void SetFriendUID(ChatMsgListLogic chatLogic, int uid)
    {
        _chatLogic = chatLogic;
        _friendUID = uid;
    }
}
