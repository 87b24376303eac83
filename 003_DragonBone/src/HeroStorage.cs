/*
 * Shows a storage panel of twelve hero slots filled from the hired-hero list, with an attribute
 * panel for whichever hero is selected. Awake caches the attribute labels and slots and subscribes
 * to three notifications, and OnDestroy removes the same three. Start binds the buttons, consumes
 * the static entrance value, fills the slots and selects slot 0. The select-index notification
 * stores `_typeGear`, which the out-fight and fire buttons use. A slot reports which grid it wants
 * unlocked through a delegate into `OpenTypeGear`, and the unlock-success notification then reads
 * that value.
 */
using UnityEngine;
using System;

public class HeroStorage : MonoBehaviour
{

    private UILabel Name;
    private UILabel Fight;
    /// <summary>
    /// Set by the caller before the panel starts. Start copies it into `m_entranceType` and resets
    /// it to 0, so the next opening defaults to 0 unless it is set again.
    /// </summary>
    public static int s_entrance = 0;
    private int m_entranceType;
    public GameObject TransferBtn;
    public GameObject Attribute;
    public GameObject AttributeContent;
    public UILabel Desc;
	public GameObject OutFightBtn;
    public GameObject Firebtn;
    public GameObject CloseBtn;
    public GameObject TrainingGlod;
    public GameObject TrainingToken;
    public GameObject HeroShopBtn;

	/// <summary>
	/// Twelve slots, matched by index to the children named "0" through "11" under ItemGrid1.
	/// </summary>
	private RoleItemSlotDragObject[] _HeroStorageSlots = new RoleItemSlotDragObject[12];
    /// <summary>
    /// Eleven key/value label pairs, taken from the children item1 through item11 in the same
    /// order.
    /// </summary>
    private UILabel[] keyLaber = new UILabel[11];
    private UILabel[] valueLaber = new UILabel[11];
    private int _typeGear;
    private int OpenTypeGear;

    public delegate bool OnItemSelected(ClickableSlotLogic solt);

    void Awake()
    {
        findAttributeItem();
        findResourceSlot();

        //监听角色刷新通知
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Hero_Storage_Select_Index, InitAttributeItem);
        //监听开启格子成功
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Grid_Open_Lock_Success, OpenLockSuccess);
    }

    void OnDestroy()
    {
        //取消监听角色刷新通知
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, OnRoleRefresh);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Hero_Storage_Select_Index, InitAttributeItem);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Grid_Open_Lock_Success, OpenLockSuccess);
    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(TransferBtn).onClick = TransferBtnClick;
        UIEventListener.Get(OutFightBtn).onClick = OnOutFightBtnClick;
        UIEventListener.Get(Firebtn).onClick = OnFireBtnClick;
        UIEventListener.Get(CloseBtn).onClick = OnClosebtnClicked;
        // Both training buttons close the panel in the same way as the close button.
        UIEventListener.Get(TrainingGlod).onClick = OnClosebtnClicked;
        UIEventListener.Get(TrainingToken).onClick = OnClosebtnClicked;
        UIEventListener.Get(HeroShopBtn).onClick = OnHeroShopBtnClicked;

        SetInitEntranceType();

        InitHeroStorageData();

		// Selecting slot 0 gives the attribute panel an initial hero without a user click.
		_HeroStorageSlots[0].DefaultSelect();
    }

    //设置初始入口类型
    void SetInitEntranceType()
    {
        // If `setEntranceType` runs before Start, this line overwrites its value with the static
        // one.
        m_entranceType = s_entrance;
        s_entrance = 0;
        //如果是1，则隐藏出击按钮
        if (m_entranceType == 1)
        {
            SetBtnActive(false);
        }
        else
        {
            SetBtnActive(true);
        }
    }

    private void findResourceSlot()
    {
        for (int i = 0; i < _HeroStorageSlots.Length; i++)
        {
            string gridName = i.ToString();//格子的名字
            // ItemGrid1 is looked up again on every pass, and each slot is found by its index used
            // as a child name.
            _HeroStorageSlots[i] = GameObject.Find("ItemGrid1").transform.FindChild(gridName).GetComponent<RoleItemSlotDragObject>();
            // Lets the slot report the grid index it wants unlocked; `OpenLockSuccess` reads that
            // index later.
            _HeroStorageSlots[i]._deleOpenLock = SetOpenTypeGear;
        }
    }
	
	//初始化
	private void InitHeroStorageData()
	{
		for (int i = 0; i < _HeroStorageSlots.Length; i++)
		{
			// Slots past the end of the hire list are emptied and their level is hidden. With
			// three heroes, slots 0–2 show heroes and slots 3–11 are reset.
			if (i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
			{
                _HeroStorageSlots[i].createItemAnimationGO(Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i].heroID, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i].GetEvoloveStar());
                _HeroStorageSlots[i].SetLevel(true, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i]._Level);
			}
			else
			{
				_HeroStorageSlots[i].ResetItemAnimationData();
                _HeroStorageSlots[i].SetLevel(false,0);
			}
		}
	}
    /// <summary>
    /// 设置出击按钮激活与否
    /// </summary>
    /// <param name="active"></param>
    void SetBtnActive(bool active)
    {
        // The out-fight button and the gold-training button are shown alternately, so exactly one
        // of them is visible.
        OutFightBtn.SetActive(active);
        TrainingGlod.SetActive(!active);
    }

    private void SetOpenTypeGear(int _typeGear)
    {
        OpenTypeGear = _typeGear;
    }


    private void OpenLockSuccess()
    {
        // `OpenTypeGear` starts at 0 and holds whatever a slot last reported, so a slot must
        // report its index before the success notification arrives.
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[OpenTypeGear].IsOpenLock = true;
        #region -----所消耗金钱
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.hasOpenLockNum++;
        // The unlock cost is sent as a negative delta, so a cost of 50 is broadcast as -50.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[OpenTypeGear].OpenLockMoney);
        #endregion
        // Tells listeners a grid was unlocked after the local data has already been updated.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Grid_Open_Lock);
    }
    #region 点击按钮处理
    /// <summary>
    /// 传送按钮
    /// </summary>
    /// <param name="obj"></param>
    private void TransferBtnClick(GameObject obj)
    {
        Singleton<GlobalMG>.Ins.m_MainScene.OnTransferBtnClicked();
    }
    /// <summary>
    /// 出击按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnOutFightBtnClick(GameObject obj)
    {
        // `_typeGear` is the index from the last select notification and is 0 if none has arrived.
        _HeroStorageSlots[_typeGear].HeroOutFight();
    }
    /// <summary>
    /// 解雇按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnFireBtnClick(GameObject obj)
    {
        _HeroStorageSlots[_typeGear].Fire();
    }
    #endregion
    private void OnRoleRefresh()
    {
        InitHeroStorageData();
		// The hire list may have changed, so selection is reset to the first slot to keep the
		// attribute panel in step.
		_HeroStorageSlots[0].DefaultSelect();
    }
    #region 角色英雄商店
    private void OnHeroShopBtnClicked(GameObject obj)
    {
        // Closes this panel first, then jumps to the configured shop panel.
        OnClosebtnClicked(obj);
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(360200002, null);
    }
    #endregion
    /// <summary>
    /// 关闭面板
    /// </summary>
    /// <param name="obj"></param>
    private void OnClosebtnClicked(GameObject obj)
    {
        // Entrance type 1, and any value other than 0, destroys the panel root three levels up.
        // Type 0 only broadcasts `Out_Queue_Eidt`.
        if (m_entranceType == 1)
        {
            Destroy(transform.parent.parent.parent.gameObject);
        }
        else if (m_entranceType == 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Out_Queue_Eidt);
        }
        else
        {
            Destroy(transform.parent.parent.parent.gameObject);
        }
    }
    /// <summary>
    /// 训练黄金按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnTrainingGlodClicked(GameObject obj)
    {
        if (_typeGear > Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
            return;
        Destroy(transform.parent.parent.parent.gameObject);
    }
    /// <summary>
    /// 训练锭金按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnTrainingTokenClicked(GameObject obj)
    {
        Destroy(transform.parent.parent.gameObject);
    }
    /// <summary>
    /// 获取英雄属性控件
    /// </summary>
    private void findAttributeItem()
    {
        Name = AttributeContent.transform.FindChild("Name").GetComponent<UILabel>();
        Fight = AttributeContent.transform.FindChild("Fight").GetComponent<UILabel>();
        for (int i = 0; i < 11; i++)
        {
            string itemName = "item" + (i + 1).ToString();
            keyLaber[i] = Attribute.transform.FindChild(itemName).FindChild("key").GetComponent<UILabel>();
            valueLaber[i] = Attribute.transform.FindChild(itemName).FindChild("value").GetComponent<UILabel>();
        }
        // Key labels are set once here. `InitAttributeItem` fills the value labels by the same
        // index, so the two lists must stay in the same order.
        keyLaber[0].text = Localization.instance.Get("UI_Exp");
        keyLaber[1].text = Localization.instance.Get("shuxing_yuliu2");
        keyLaber[2].text = Localization.instance.Get("shuxing_yuliu4");
        keyLaber[3].text = Localization.instance.Get("shuxing_yuliu3");
        keyLaber[4].text = Localization.instance.Get("shuxing_yuliu5");
        keyLaber[5].text = Localization.instance.Get("shuxing_shengmingzhi");
        keyLaber[6].text = Localization.instance.Get("shuxing_gongjili");
        keyLaber[7].text = Localization.instance.Get("shuxing_fangyuli");
        keyLaber[8].text = Localization.instance.Get("shuxing_mingzhong");
        keyLaber[9].text = Localization.instance.Get("shuxing_shanbi");
        keyLaber[10].text = Localization.instance.Get("shuxing_baoji");
    }
    /// <summary>
    /// 初始化属性
    /// </summary>
    private void InitAttributeItem(int typeGear)
    {
        _typeGear = typeGear;
        // With no hired heroes the attribute content is hidden, but `_typeGear` is still stored.
        if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count < 1)
        {
            AttributeContent.SetActive(false);
            return;
        }
        AttributeContent.SetActive(true);
        // `typeGear` indexes the hire list, and the heroID found there is the key into
        // `m_RoleDatas`.
        int rolesID = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[typeGear].heroID;
        int playerLevel = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[rolesID]._Level;
        // The experience-table key is a fixed base plus the level, so level 5 gives 110000005. If
        // no config is found, `exp` stays 0 and the label shows "current/0".
        int index = 110000000 + playerLevel;
        ActorExpConfig config = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(index);
        int exp = 0;
        if (config != null)
        {
            exp = config.LevelExp;
        }
        Name.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[rolesID]._Name;
        // Every value label below is read from attribute set 8 of this role.
        AttributeData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[rolesID].m_AttributeDatas[8];
        Fight.text = "战力：" + Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[rolesID].fightingCapacity.ToString();
        // 经验值暂代显示类型
        valueLaber[0].text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[rolesID].exptub.ToString() + "/" + exp.ToString();
        // Property indices are not in label order; for example label 2 reads index 13 and label 3
        // reads index 12. Keep these in step with the key labels set in `findAttributeItem`.
        valueLaber[1].text = data._PropertiesChangeByValue[11].ToString();
        valueLaber[2].text = data._PropertiesChangeByValue[13].ToString();
        valueLaber[3].text = data._PropertiesChangeByValue[12].ToString();
        valueLaber[4].text = data._PropertiesChangeByValue[14].ToString();
        valueLaber[5].text = data._PropertiesChangeByValue[5].ToString();
        valueLaber[6].text = data._PropertiesChangeByValue[3].ToString();
        valueLaber[7].text = data._PropertiesChangeByValue[4].ToString();
        valueLaber[8].text = data._PropertiesChangeByValue[8].ToString();
        valueLaber[9].text = data._PropertiesChangeByValue[9].ToString();
        valueLaber[10].text = data._PropertiesChangeByValue[10].ToString();
    }

    public void setEntranceType(EntranceType aEntranceType)
    {
        // Called after Start, this changes only how the close button behaves, because the button
        // visibility was already set in Start.
        m_entranceType = (int)aEntranceType;
    }
}
