/*
 * Drives one slot of the chosen-team row, bound to position TypeGear of DataCenter's choosedRole
 * list. When enabled it builds a head icon for the hero at that position. A click moves that hero
 * back to the hire list, clears the icon, broadcasts a refresh and sends the new seating to the
 * main server. The team type sent with that request is chosen once in Awake from the expedition
 * and challenge flags, so Awake has to run before any click.
 */
using UnityEngine;
using Cmd;
using Net;

public class RoleSlotScript : MonoBehaviour
{
	/// <summary>
	/// Zero-based index into choosedRole; OnClick and OnEnable check it against the list count
	/// before indexing.
	/// </summary>
	public int TypeGear;
	public GameObject role;
	public GameObject ItemGrid1;
	public GameObject ItemGrid2;

	public GameObject RolePanel;

	public UISprite HeroQualitySprite;
	
	private GameObject iconGo;
	
    void OnPress(bool isClicked) 
	{

	}
	
	void OnClick()
	{
		// A slot past the end of the list is empty, so there is nothing to remove.
		if (TypeGear >= Singleton<DataCenter>.Ins.choosedRole.Count)
		    return;

        // With fewer than two chosen heroes the removal is refused and an alert is shown, so the
        // team never drops below one hero.
        if (Singleton<DataCenter>.Ins.choosedRole.Count < 2)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
                                MsgAlertType.kNone, new CombatEventData(210100003), null, null);
            return;
        }

		// A hero can only go back if an unlocked grid cell is free to take it; otherwise a
		// different alert is shown.
		if(CheckGridIsEmpty() == false)
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100002), null, null);
		    return;
		}
		
        RoleData data = null;
		data = Singleton<DataCenter>.Ins.choosedRole[TypeGear];
        // The hero is added before RemoveAt, because RemoveAt shifts every later hero down one
        // index.
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Add(data);
		Singleton<DataCenter>.Ins.choosedRole.RemoveAt(TypeGear);

		// Keeps the selection inside the shortened list: with three heroes and index 2 selected,
		// removing one leaves a count of 2, so the selection falls back to 0.
		if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero >= Singleton<DataCenter>.Ins.choosedRole.Count)
		{
			Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 0;
		}
		
		ResetItemAnimationData();

		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh); 

		Team_Response data1 = new Team_Response();

        // Seats are refilled from the shortened list in order, with 0 for any seat past its end;
        // two remaining heroes give sit_3 and sit_4 of 0.
        data1.sit_1 = Singleton<DataCenter>.Ins.choosedRole.Count > 0 ? (int)Singleton<DataCenter>.Ins.choosedRole[0].heroID : 0;
        data1.sit_2 = Singleton<DataCenter>.Ins.choosedRole.Count > 1 ? (int)Singleton<DataCenter>.Ins.choosedRole[1].heroID : 0;
        data1.sit_3 = Singleton<DataCenter>.Ins.choosedRole.Count > 2 ? (int)Singleton<DataCenter>.Ins.choosedRole[2].heroID : 0;
        data1.sit_4 = Singleton<DataCenter>.Ins.choosedRole.Count > 3 ? (int)Singleton<DataCenter>.Ins.choosedRole[3].heroID : 0;    

        data1.type = _type;

        // The request is skipped when no network manager instance exists.
        if (BaseMonoMG<NetMG>.Ins != null)
          BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_SET_TEAM, data1);
	}

    void setChoosedRoleData()
    {
        if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            _type = TeamType.TEAM_WAR;
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
            _type = TeamType.TEAM_CHALLENGE;
        else
            _type = TeamType.TEAM_NORMAL;
    }
    /// <summary>
    /// Set only in Awake, so a mode change after Awake is not seen by later clicks.
    /// </summary>
    private Cmd.TeamType _type;
	
	private bool CheckGridIsEmpty()
	{
        for (int i = 0; i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridDictionary.Length; ++i)
        {
            // Returns true at the first unlocked cell whose index is at or past the hire list's
            // count; with cells 0–2 unlocked and two hired heroes, cell 2 qualifies.
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[i].IsOpenLock == true && i >= Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Walks the whole subtree depth first, so every descendant of the icon renders on the UI
	/// layer.
	/// </summary>
	void SetLayer(GameObject parent)
	{
		int count = parent.transform.childCount;
		parent.layer = LayerMask.NameToLayer("UILayer");
		for (int i = 0; i < count; i++)
		{
			parent.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("UILayer");	
			SetLayer(parent.transform.GetChild(i).gameObject);
		}
	}
	
    public void createItemAnimationGO(int heroID, int evovleStar)
	{
		// Only one icon exists per slot; the old one is destroyed before a new one is made.
		if (iconGo != null)
		{
			Destroy(iconGo);
			iconGo = null;
		}
		
        int configId = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._ConfigId;		
		iconGo = HeadIcon.CreateIcon(configId);
		iconGo.transform.parent = this.transform;
		
        // Height and scale come from the settings table; int.Parse throws if the height value is
        // not an integer. The scale applies to x and y only.
        int yPos = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadPosY").Value);
        float scale = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadIcon").Value);
        iconGo.transform.localPosition = new Vector3(5, yPos, -8);
        iconGo.transform.localScale = new Vector3(1 * scale, 1 * scale, 1);		
		SetLayer(iconGo);
		
		if (HeroQualitySprite != null)
		{
			UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, evovleStar);
		}
	}
	
	void OnEnable() 
	{
        // Returns quietly while the data centre or player data is not yet set up, and for slots
        // past the list end.
        if (Singleton<DataCenter>.Ins == null
            || Singleton<DataCenter>.Ins.m_PlayerData == null)
        {
            return;
        }
        if (TypeGear >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            return;
        }
        int roleId = Singleton<DataCenter>.Ins.choosedRole[TypeGear].heroID;
        // A heroID of 0 is treated as no hero, so no icon is made.
        if (roleId != 0)
        {
            createItemAnimationGO(roleId, Singleton<DataCenter>.Ins.choosedRole[TypeGear].GetEvoloveStar());
        }
	}
	
	public void ResetItemAnimationData()
	{
		if (iconGo != null)
		{
			Destroy(iconGo);
			iconGo = null;
		}
		
		if (HeroQualitySprite != null)
		{
			// With the icon gone, the quality frame goes back to the colour for evolve star 1.
			UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
		}
	}
	
	void Awake()
	{
        setChoosedRoleData();
	}
	
	void Start ()
	{
		// Keeps the collider's x and y centre and sets its z to -10.
		transform.GetComponent<BoxCollider>().center = new Vector3(transform.GetComponent<BoxCollider>().center.x,
			transform.GetComponent<BoxCollider>().center.y, -10.0f);
	}
	
    public void OnDraggingGear(int dragTypeGear, bool isStart)
	{
		// Only the early return for other slots exists; a matching slot does nothing further.
		if(TypeGear != dragTypeGear)
			return;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnDestroy()
	{
	}
}
