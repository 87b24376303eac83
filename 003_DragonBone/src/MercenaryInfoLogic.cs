/*
 * Fills the player info panel from the shared player data and config tables when it starts, and
 * keeps the head-icon area current through two notification listeners. Start wires the four
 * buttons, writes the name, level, experience and two level caps, subscribes to the head-icon
 * change and unlock events, and then draws the head icon once. OnDestroy removes the same two
 * listeners, so each subscription made in Start is paired with a removal. The close button
 * destroys the panel, and the rename and rehead buttons open other panels through the UI factory.
 */
using UnityEngine;

using Cmd;

public class MercenaryInfoLogic : MonoBehaviour {

    public UILabel MerName;
    public UILabel MerLv;

    public UILabel info1;
    public UILabel info2;
    public UILabel info3;
    public UILabel info4;

    public UILabel teamLv;
    public UILabel teamExp;
    public UILabel maxLv;

    public GameObject CloseBtn;
    public GameObject EmailBtn;
    public GameObject RenameBtn;
    public GameObject ReheadBtn;

    public GameObject ReheadBtnNotify;

    public UILabel EmailBtnLabel;
    public UILabel RenameBtnLabel;
    public UILabel ReheadBtnLabel;

    public UISprite ReheadBg;
    public UITexture ReheadIcon;

	void Start () {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(EmailBtn).onClick = OnEmailBtnClick;
        UIEventListener.Get(RenameBtn).onClick = OnRenameBtnClick;
        UIEventListener.Get(ReheadBtn).onClick = OnReheadBtnClick;

        int play_level = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel;
        // maxExp is the experience needed to level up at the current corps level, and it becomes
        // the right side of the "current/needed" text, e.g. 120/300.
        int maxExp = UnityUtility.GetCorpsLevelUpExpNeeded( Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel );

		MerName.text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
		MerLv.text = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel.ToString();
		info1.text = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel.ToString();
		info2.text = Singleton<DataCenter>.Ins.m_PlayerData._CorpsExp.ToString() + "/" + maxExp.ToString();
        // info3 and info4 are the player level plus an offset read from the settings table by key;
        // for example, level 20 with an offset of 5 shows 25.
        info3.text = ( play_level + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey( "StrengthenTheLevel" ).Value ).ToString();
        info4.text = ( play_level + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey( "HeroLevel" ).Value ).ToString();

        // 注册消息
        Singleton<NotificationMG>.Ins.AddListener( AllEvent.Role_Head_Icon_Change, SetRoleHeadIconInfo );
        // Both handlers refresh the notify dot, but only the change event also redraws the frame
        // and the icon picture.
        Singleton<NotificationMG>.Ins.AddListener( AllEvent.Role_Head_Icon_Unlock, OnRoleHeadIconUnlock );

        setPanelLabel();

        // 刷新头像信息
        SetRoleHeadIconInfo();
	}

    /// <summary>
    /// Removes exactly the delegates added in Start, so the notification manager holds no handlers
    /// that point into the destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        // 注销消息
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Head_Icon_Change, SetRoleHeadIconInfo);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Head_Icon_Unlock, OnRoleHeadIconUnlock);
    }

    void SetRoleHeadIconInfo()
    {
        // If the player's head icon ID has no config entry, the frame and picture stay as they
        // were, but the notify dot below is still updated.
        MercenaryHeadConfig thisData = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(Singleton<DataCenter>.Ins.m_PlayerData.headIconID);
        if (thisData != null)
        {
            // The frame sprite name is built from the quality, e.g. quality 3 gives "slot_3_1".
            ReheadBg.spriteName = "slot_" + thisData.Quality + "_1";

            TexTexture tempTextur = Singleton<TextureAtlasMG>.Ins.getTextureByName(thisData.ImageIcon, thisData.ImageAtlas, null);
            // A missing texture leaves the previous picture in place.
            if (tempTextur != null)
            {
                tempTextur.setUITexture(ReheadIcon);
            }
        }

        ReheadBtnNotify.SetActive(MainSceneNotice.CheckHeadIconNewUnlock());
    }

    void OnRoleHeadIconUnlock()
    {
        ReheadBtnNotify.SetActive(MainSceneNotice.CheckHeadIconNewUnlock());
    }

    private void setPanelLabel()
    {
        teamLv.text = Localization.instance.Get("prefabs_76_01");
        teamExp.text = Localization.instance.Get("prefabs_76_02");
        maxLv.text = Localization.instance.Get("prefabs_76_03");
        RenameBtnLabel.text = Localization.instance.Get("Rename_001");
        ReheadBtnLabel.text = Localization.instance.Get("Rehead_001");
        
    }

    void OnCloseBtnClick(GameObject obj)
    {
        // Destroying the GameObject runs OnDestroy, which unsubscribes both listeners.
        Destroy(this.gameObject);

    }

    void OnEmailBtnClick(GameObject obj)
    {
        string email = "";
        string subject = "";
        string body = "";
        MobileMG.SendEmail(email, subject, body, "", "");

    }

    void OnRenameBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.ChangeRoleNamePanel, false, true, UIEffectType.None, true);
    }

    void OnReheadBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.ReheadIconPanel, false, true, UIEffectType.None, true);
    }
}
