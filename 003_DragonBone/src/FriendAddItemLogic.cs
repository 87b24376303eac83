/*
 * Shows one candidate role in the add-friend list. SetData fills in the name, level, head icon and
 * quality frame, and hides the add button for existing friends and for the player's own uid.
 * Clicking add sends the friend request, destroys the row and broadcasts a refresh to the owning
 * panel.
 */
using System;
using Cmd;

public class FriendAddItemLogic : UnityEngine.MonoBehaviour
{
    public UITexture HeadTexture;//武将头像
    public UISprite HeadQualitySprite;//等级底座
    public UILabel Namelabel;
    public UILabel LastRoomLabel;
    public UnityEngine.GameObject AddFriendBtn;
    public UnityEngine.GameObject HeadBtn;
    /// <summary>
    /// Role shown by this row, stored by SetData and passed to AddNewFriend.
    /// </summary>
    public Cmd.SimpleRole RoleInfor;
    public RoleHeadIamgeAnimation HeadAnimation;

    void Start()
    {
        UIEventListener.Get(AddFriendBtn).onClick = OnAddFriendBtnClicked;
    }

    void OnAddFriendBtnClicked(UnityEngine.GameObject obj)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.AddNewFriend(RoleInfor, null);

        gameObject.SetActive(false);
        if (gameObject != null)
        {
            // The row is destroyed immediately, before the broadcast, so the panel's childCount
            // check already leaves it out.
            UnityEngine.Object.DestroyImmediate(gameObject);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Friend_Add_List);
        }
    }

    public void SetData(Cmd.SimpleRole roleInfor)
    {
        RoleInfor = roleInfor;
        Namelabel.text = roleInfor.rolename;
        LastRoomLabel.text = "Lv:" + roleInfor.level;
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.ContainsKey(roleInfor.uid) ||
           Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id == roleInfor.uid)
        {
            AddFriendBtn.SetActive(false);
        }

        if (roleInfor.figureidx == 0)
        {
            roleInfor.figureidx = 100100001; // 忘记修改表现形式,这个ID本来应该是配置表ID100100001
        }
        // 配置表武将表现配置:
        MercenaryHeadConfig headConfig = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(roleInfor.avatar);
        // Without a head config the method stops here, leaving the icon and quality frame
        // unchanged.
        if (headConfig == null) return;
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(headConfig.ImageIcon, headConfig.ImageAtlas, null);
        if (tex != null && HeadTexture != null)
        {
            tex.setUITexture(HeadTexture);
        }
        // For example, Quality 3 gives the sprite name slot_3_1.
        HeadQualitySprite.spriteName = "slot_" + headConfig.Quality.ToString() + "_1"; 
    }
}
