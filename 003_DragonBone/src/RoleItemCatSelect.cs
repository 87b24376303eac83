/*
 * RoleItemCatSelect is an empty behaviour, while RoleItemSlotDragObject drives one hero-storage
 * slot whose index typeGear points into the shared lists in DataCenter.mGameRoleSystemUiData.
 * mRoleGridInfoList holds lock state and unlock cost, and mHireHeroList holds the hired heroes.
 * Awake loads the training prefab, subscribes to Role_Grid_Open_Lock, finds the quality sprite and
 * picks the team type. Start then adds click throttling, refreshes the lock display and
 * auto-selects slot 0. Clicks try to unlock the slot first and then select its hero. Fire and
 * HeroOutFight change the shared lists and tell the main server, and OnDestroy removes the
 * listener that Awake added.
 */
using UnityEngine;

/// <summary>
/// 动态加载后，挂载在内部相同脚本
/// </summary>

/// <summary>
/// 目前静态和动态加载时，都是这个脚本，其中
/// 静态加载：
/// 动态加载：实时生成
/// </summary>
public class RoleItemCatSelect : MonoBehaviour
{
    
    void Start()
    {
        
    }
    
    void Update()
    {
        
    }
    
}

/// <summary>
/// 动态加载后（HeroStorage下所有图标下），挂载在内部相同脚本
/// </summary>
public class RoleItemSlotDragObject : MonoBehaviour
{
    /// <summary>
    /// typeGear indexes mRoleGridInfoList without a bounds check in UpdateRoleGridOpenLock and
    /// OpenLock, so it must be a valid grid index by Start.
    /// </summary>
    public int typeGear;
  
    private iCombatInstance CombatInstance;

    //默认的道具图标
    public GameObject DefaultTemplate;
    public GameObject ItemGrid2;
    //锁图标
    public GameObject LockState;
    //等级
    private UILabel Level;
    public UILabel OpenLockMoney;

    //实时生成角色道具图标
    GameObject iconGo;
    //角色品质底色
    private UISprite HeroQualitySprite;
    /// <summary>
    /// This value is copied into the ClickInterval component once in Start, so changing it later
    /// has no effect on that component.
    /// </summary>
    public float ClickIntervalValue = 0.5f;
    /// <summary>
    /// OpenLock stores the cost shown in the confirmation here, and SecondConfirmOpenLock checks
    /// the player's tokens against the same value.
    /// </summary>
    private int currentOpenLockMoney = 0;

    //第一次进来的教学层
    private GameObject TrainingLayer;
    private GameObject TrainingLayerPrefab;
    /// <summary>
    /// The team type is chosen once in Awake and sent with every CP_SET_TEAM request from
    /// HeroOutFight.
    /// </summary>
    Cmd.TeamType _type;

    void Awake()
    {
        TrainingLayerPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/TrainingLayer");

        // This listener is removed in OnDestroy, and it refreshes this slot's lock display
        // whenever the event fires.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Grid_Open_Lock, UpdateRoleGridOpenLock);

        // This throws if there is no "Item" child with a UISprite.
        HeroQualitySprite = transform.FindChild("Item").GetComponent<UISprite>();
        setChoosedRoleData();
    }

    // Use this for initialization
    void Start()
    {
        //点击间隔
        ClickInterval toggleClick = gameObject.AddComponent<ClickInterval>();
        toggleClick.ClickIntervalValue = ClickIntervalValue;
        Level = transform.FindChild("Level").GetComponent<UILabel>();
        Level.transform.localPosition = new Vector3(Level.transform.localPosition.x, Level.transform.localPosition.y, -20);

        Vector3 temp = GetComponent<BoxCollider>().center;
        // The collider centre is moved 10 units back along z.
        temp.z -= 10;
        GetComponent<BoxCollider>().center = temp;
        // The lock display is refreshed before initializeAllItems, so slot 0 is drawn in its lock
        // state before it selects itself.
        UpdateRoleGridOpenLock();
        initializeAllItems();
    }

    void Update()
    {
    }

    void UpdateRoleGridOpenLock()
    {
        bool openLockOrNot = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[typeGear].IsOpenLock;
        // LockState always ends as the inverse of IsOpenLock; the branches differ only in the cost
        // and buttons a locked slot shows.
        if (openLockOrNot)
        {
            //打开已打开则off
            LockState.SetActive(!openLockOrNot);
        }
        else
        {
            //打开未打开则on
            LockState.SetActive(!openLockOrNot);
            int money = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[typeGear].OpenLockMoney;
            OpenLockMoney.text = money.ToString();
            // Only the slot whose index equals hasOpenLockNum shows the money icon and the
            // remove-lock button; for example, with hasOpenLockNum 2, slot 2 shows them and slot 3
            // hides them.
            if (typeGear == Singleton<DataCenter>.Ins.mGameRoleSystemUiData.hasOpenLockNum)
            {
                LockState.transform.FindChild("MoneyIcon").gameObject.SetActive(true);
                LockState.transform.FindChild("RemoveLock").gameObject.SetActive(true);
            }
            else
            {
                LockState.transform.FindChild("MoneyIcon").gameObject.SetActive(openLockOrNot);
                LockState.transform.FindChild("RemoveLock").gameObject.SetActive(openLockOrNot);
            }

        }
    }

    void initializeAllItems()
    {
        // Slots past the end of the hired list select nothing.
        if (DefaultTemplate == null || typeGear >= Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            return;
        }
        // Only slot 0 highlights itself and broadcasts its index, so the storage opens with the
        // first hero selected.
        if (typeGear == 0 && Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count > 0)
        {
            SendMessage("OnSlotHighLight", true);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hero_Storage_Select_Index, typeGear);
        }
    }

    private void OnPress(bool isClicked)
    {
    }

    private void OnClick()
    {
        // OpenLock runs on every click, even for slots that hold a hero; it pops an alert only for
        // a locked slot whose previous slot is open.
        OpenLock();
        if (typeGear >= Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            return;
        }
        if(typeGear < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            SendMessage("OnSlotHighLight", true);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hero_Storage_Select_Index,typeGear);
        }
        
    }
    private void setChoosedRoleData()
    {
        if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
        {
            _type = Cmd.TeamType.kTeamTypeLegion;
        }
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
        {
            _type = Cmd.TeamType.kTeamTypeChallenge;
        }
        else
        {
            _type = Cmd.TeamType.kTeamTypeDefault;
        }
    }

    public void Fire()
    {
        if (typeGear < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            int heroID = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear].heroID;
            // Any non-zero equipment id blocks firing with alert 210000008 and no callback; only
            // when all entries are zero does alert 210000108 offer FireSecondConfirmBtn.
            foreach (int temp in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._equipments)
            {
                if (temp != 0)
                {
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                (new CombatEventData(210000008)), null, null);
                    return;
                }
            }

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                (new CombatEventData(210000108)), FireSecondConfirmBtn, null);
        }
        return;
    }
    private void FireSecondConfirmBtn()
    {
        Cmd.HeroIdx_Request message = new Cmd.HeroIdx_Request();
        message.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        message.herotid = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear].heroID;
        // The fire request is sent, and the hero is removed locally and a refresh is broadcast
        // straight away, without waiting for a server reply.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_FIRE_HERO, message);

        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.RemoveHireHero(typeGear);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
    }
    private void OpenLock()
    {
        // Slot 0 never starts an unlock here, and a locked slot whose predecessor is still locked
        // does nothing. For example, with slot 2 open and slot 3 locked, clicking slot 3 asks to
        // pay slot 3's cost.
        if (typeGear > 0)
        {
            if (!Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[typeGear].IsOpenLock)
            {
                if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[typeGear - 1].IsOpenLock)
                {
                    currentOpenLockMoney = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[typeGear].OpenLockMoney;
                    string openLockMoney = currentOpenLockMoney.ToString();
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                        (new CombatEventData(210000007, openLockMoney, false, false)), SecondConfirmOpenLock, null);
                }
                return;
            }
        }
        
    }
    private void SecondConfirmOpenLock()
    {
        // If the player does not have enough TOKEN for the stored cost, the method stops before
        // the callback and the request run.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, currentOpenLockMoney, true,0,null))
        {
            return;
        }
  
        // An externally assigned handler receives this slot's index before CP_HERO_IDLE is sent
        // with no body.
        if (_deleOpenLock != null)
        {
            _deleOpenLock(typeGear);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_HERO_IDLE, null);
    }
    
    public System.Action<int> _deleOpenLock;
    //设置物体层级
    void SetLayer(GameObject parent)
    {
        int childcount = parent.transform.childCount;
        parent.layer = LayerMask.NameToLayer("UILayer");
        for (int i = 0; i < childcount; i++)
        {
            parent.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("UILayer");
            SetLayer(parent.transform.GetChild(i).gameObject);
        }
    }
    //默认选中第零个
    public void DefaultSelect()
    {
        if (typeGear < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            // DontRequireReceiver avoids an error when no component handles OnSlotHighLight;
            // unlike OnClick, the index is broadcast even for an empty slot.
            SendMessage("OnSlotHighLight", true,SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            SendMessage("OnSlotHighLight", false, SendMessageOptions.DontRequireReceiver);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hero_Storage_Select_Index,typeGear);
    }

    public void HeroOutFight()
    {
        int openNum = Singleton<SystemMG>.Ins.GetOpenedOutFightGridNum();
        // The team is full when choosedRole already holds as many heroes as there are opened
        // out-fight grids.
        if (Singleton<DataCenter>.Ins.choosedRole.Count >= openNum)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                (new CombatEventData(210100013)), null, null);
            return;
        }
        if (typeGear < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            //把当前对应格子的角色数据addRange到choosedrole里面 和Hirehero里面remove掉
            RoleData RoleDataToOutFight = null;
            RoleDataToOutFight=Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear];
            foreach (RoleData roledatatemp in Singleton<DataCenter>.Ins.choosedRole)
            {
                // A hero whose config id is already in the team triggers alert 210100070 and is
                // not added, so each config appears at most once through this path.
                if (RoleDataToOutFight._ConfigId == roledatatemp._ConfigId)
                {
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                    (new CombatEventData(210100070)), null, null);
                    return;
                }
            }
            Singleton<DataCenter>.Ins.choosedRole.Add(RoleDataToOutFight);
            // RemoveAt shifts every later hero down by one index, so later slots point at
            // different heroes until the refresh broadcast redraws them.
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.RemoveAt(typeGear);
            ResetItemAnimationData();
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
            EventMG.GameEvent.PostEvent(GameEventType.OutToFightHero);
            //通知网络层，出站角色发生改变
            Cmd.Team_Response message = new Cmd.Team_Response();
            // Seats are filled from choosedRole in order and empty seats are 0; for example, with
            // two heroes sit_3 and sit_4 are sent as 0, and heroes past the fourth are not sent.
            message.sit_1 = Singleton<DataCenter>.Ins.choosedRole.Count > 0 ? Singleton<DataCenter>.Ins.choosedRole[0].heroID : 0;
            message.sit_2 = Singleton<DataCenter>.Ins.choosedRole.Count > 1 ? Singleton<DataCenter>.Ins.choosedRole[1].heroID : 0;
            message.sit_3 = Singleton<DataCenter>.Ins.choosedRole.Count > 2 ? Singleton<DataCenter>.Ins.choosedRole[2].heroID : 0;
            message.sit_4 = Singleton<DataCenter>.Ins.choosedRole.Count > 3 ? Singleton<DataCenter>.Ins.choosedRole[3].heroID : 0;
            message.type = _type;
            if (BaseMonoMG<NetMG>.Ins != null)
            {
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_SET_TEAM, message);
            }
        }
    }
    
    public void SetLevel(bool active, int level)
    {
        if (active)
        {
            // For example, a level of 12 shows as "LV12".
            Level.text = "LV"+level.ToString();
            Level.transform.gameObject.SetActive(true);
        }
        else
        {
            Level.transform.gameObject.SetActive(false);
        }
    }
    //create model
    public void createItemAnimationGO(int heroID, int evolveStar)
    {
        if (iconGo != null)
        {
            GameObject.Destroy(iconGo);
            iconGo = null;
        }
        int configid = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._ConfigId;
        iconGo = HeadIcon.CreateIcon(configid);
        iconGo.transform.parent = transform;
        // This uses the HeroStorageActorHeadPosY setting and keeps the scale at 1, unlike the head
        // icon in RoleHeadIamgeAnimation.
        int posY = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("HeroStorageActorHeadPosY").Value);
        iconGo.transform.localPosition = new Vector3(5, posY, -8);
        iconGo.transform.localScale = new Vector3(1, 1, 1);
        SetLayer(iconGo);
        //设置角色品质
        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, evolveStar);
        }
    }

    void OnEnable()
    {
        if (typeGear >= Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            return;
        }
        int heroID = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear].heroID;
        // A heroID of 0 is treated as an empty slot, so no icon is built.
        if (heroID!=0)
        {
            createItemAnimationGO(heroID, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear].GetEvoloveStar());
        }

        //重置从playui回到heroui状态
        if (TrainingLayer != null)
        {
            GameObject.Destroy(TrainingLayer);
        }
    }

    void Trainging()
    {
        // The training layer becomes a child of this slot and is placed at z -10.
        TrainingLayer = NGUITools.AddChild(gameObject, TrainingLayerPrefab, true);
        UITexture mainUI = TrainingLayer.GetComponentInChildren<UITexture>();
        TexTexture teamTexture= Singleton<TextureAtlasMG>.Ins.getTextureByName("slot_1_2", "IconAtlas");
        if (teamTexture != null)
        {
            teamTexture.setUITexture(mainUI);
        }
        TrainingLayer.transform.localPosition = new Vector3(0, 0, -10);
    }
    //Reset items
    public virtual void ResetItemAnimationData()
    {
        // The reference is cleared after Destroy, so createItemAnimationGO does not try to destroy
        // the same icon twice.
        if (iconGo != null)
        {
            GameObject.Destroy(iconGo);
            iconGo = null;
        }
        //设置角色品质
        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
        }

    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Grid_Open_Lock, UpdateRoleGridOpenLock);
        // The combat instance's GameObject is destroyed when one is held, and the reference is
        // then cleared.
        if (CombatInstance != null)
        {
            Destroy(CombatInstance.gameObject);
            CombatInstance = null;
        }
    }
}
