/*
 * Drives one day's card in the seven-day login list. It fills four reward slots from a
 * LoginRewardConfig, labels the day, and sets the claim button from the RunningDaysLoginData flags
 * and streak. Clicking claim subscribes to On_Get_Running_Login_Reward, then sends
 * CP_EXTRACT_LOGINREWARD with this card's day. The reply handler broadcasts that day back, and
 * rewardSuccess unsubscribes, marks the day claimed and rebroadcasts On_Complete_Running_Login.
 * Awake must run before setRunningDaysLoginItemState, because it finds the item children and
 * caches the streak.
 */
using UnityEngine;
using System;

public class RunningDaysLoginItemLogic : MonoBehaviour {

    public GameObject   m_getRewardBtn;             // 领取按钮
    public GameObject   m_daysNumberLabel;          // 天数显示
    public GameObject m_mangbanBg;               // 遮罩背景
    public GameObject m_sprite;

    private GameObject  m_titleNode = null;          // 标题

    private GameObject item1;               // item1 ~ item4 对应四个奖励的节点
    private GameObject item2;
    private GameObject item3;
    private GameObject item4;

    private int id;                         // 己方的id， 服务器发过来的 || ProtocAll中的id
    /// <summary>
    /// Cached once in Awake and not refreshed, so it reflects the streak at the time the card was
    /// created.
    /// </summary>
    private int currentContinusDayNum;      // 当前已经登录的天数

    private int m_daysNumber;               // 第几天的物品

 
    void Awake()
    {
        // The prefab needs children named item1 to item4; a missing one throws here.
        item1 = this.transform.FindChild("item1").gameObject;
        item2 = this.transform.FindChild("item2").gameObject;
        item3 = this.transform.FindChild("item3").gameObject;
        item4 = this.transform.FindChild("item4").gameObject;
        currentContinusDayNum = Singleton<RunningDaysLoginData>.Ins.Logincontinuous;
        m_getRewardBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_LoginReward_04");
    }


	void Start () 
    {
        UIEventListener.Get(m_getRewardBtn).onClick = onClickRewardBtn;
	}

    void OnDestroy()
    {
    
    }

    /// <summary>
    /// 点击领取按钮，领取每日登录奖励 || 领取到奖励后两个按钮消失，显示等于已领取物品，每天只能领取一个物品
    /// </summary>
    void onClickRewardBtn(GameObject obj)
    {
        // The listener is added before sending, so the reply handler's broadcast is caught.
        // rewardSuccess removes it again.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.On_Get_Running_Login_Reward, rewardSuccess);
        // m_daysNumber is the 1-based day; the reply handler deserializes this same payload as the
        // day number.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(Net.NetProtocol.CP_EXTRACT_LOGINREWARD, m_daysNumber);
    }

    void rewardSuccess(int _dayNum)
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.On_Get_Running_Login_Reward, rewardSuccess);
        m_mangbanBg.SetActive(true);
        m_getRewardBtn.SetActive(false);
        m_sprite.SetActive(true);
        // setDayComplete takes the 1-based day, matching the broadcast value.
        Singleton<RunningDaysLoginData>.Ins.setDayComplete(_dayNum);
		
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.On_Complete_Running_Login, _dayNum);
    }

    /// <summary>
    /// 设置领取按钮的状态
    /// </summary>
    void setGetRewardBtnState(int _dayNum)
    {
        // IsGetItem is 0-based, so day N reads flag N - 1.
        if(Singleton<RunningDaysLoginData>.Ins.IsGetItem(_dayNum - 1))
        {
            m_mangbanBg.SetActive(true);
            m_getRewardBtn.SetActive(false);
        }
        else
        {
            m_mangbanBg.SetActive(false);
            m_sprite.SetActive(false);
        }
        // Example, with a streak of 3: day 5 (> 4) hides the button, and day 4 shows it disabled
        // with the _03 label. An unclaimed day of 3 or below keeps the active button with the _04
        // label set in Awake.
        if (_dayNum > currentContinusDayNum + 1)
        {
            m_getRewardBtn.SetActive(false);
        }
        else if (_dayNum == currentContinusDayNum + 1)
        {
            m_getRewardBtn.GetComponent<UIButton>().isEnabled = false;
            m_getRewardBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_LoginReward_03");
        }
    }


    /// <summary>
    /// 设置所有的按钮显示状态，包括标题也在此方法里更改赋值
    /// </summary>
    public  void setRunningDaysLoginItemState(LoginRewardConfig _rewardConfig, int daysNum)
    {
        // 保存反馈回来的数据的信息

        id = _rewardConfig.ID;  // 天数的id

        // 一个UI布局，上调用四个显示物品栏Item
        if (item1)
        {
            // The slot must have an itemLogic component; setIconState ignores a null config, so an
            // unknown prize leaves the slot unchanged.
            itemLogic logic_1 = item1.GetComponent<itemLogic>();
            ItemConfig _item1 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_rewardConfig.Prize1);
            logic_1.setIconState(_item1, _rewardConfig.Quantity1);
        }

        if (item2)
        {
            itemLogic logic_2 = item2.GetComponent<itemLogic>();
            ItemConfig _item2 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_rewardConfig.Prize2);
            logic_2.setIconState(_item2, _rewardConfig.Quantity2);
        }

        if (item3)
        {
            itemLogic logic_3 = item3.GetComponent<itemLogic>();
            ItemConfig _item3 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_rewardConfig.Prize3);
            logic_3.setIconState(_item3, _rewardConfig.Quantity3);
        }

        if (item4)
        {
            itemLogic logic_4 = item4.GetComponent<itemLogic>();
            ItemConfig _item4 = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_rewardConfig.Prize4);
            logic_4.setIconState(_item4, _rewardConfig.Quantity4);
        }

        string label = null;
        // Inserts the day number into the localized _01 format string.
        label = string.Format(Localization.instance.Get("prefabs_LoginReward_01"), daysNum);
        m_daysNumberLabel.GetComponent<UILabel>().text = label;
        m_daysNumber = daysNum;
        // m_daysNumber must be set before the state update, because the claim click sends it.
        setGetRewardBtnState(m_daysNumber);
    }
}
