/*
 * Animates the lucky-draw wheel pointer and handles its start button. A click moves m_iRotateState
 * from 0 to 1, and the pointer speeds up for about 3.5 s. In state 2 it spins at a constant speed
 * until ExtractLuckdraw gets the server result, computes a slow-down that lands on the won slot
 * and moves to state 3. At zero speed Update highlights the slot, re-enables the button and shows
 * the award. s_Instance lets the network handler reach the open wheel, and s_ActiveConfig supplies
 * the slot item IDs and the token cost.
 */
using System.Collections.Generic;
using UnityEngine;

//负责转盘的动画播放逻辑和玩家点击互动的逻辑
public class LotteryScript : MonoBehaviour
{
    private GameObject m_PointerGo;
    private float m_fPointerRotateAngle;//当前指针的角度
    /// <summary>
    /// Angular speed in radians per second, capped at roughly 4π (two turns a second) during the
    /// speed-up.
    /// </summary>
    private float m_fRotateVelocity;
    private float m_fRotateAcceleration;
    private GameObject m_SelectItemObject;
    /// <summary>
    /// Slot 0 to 7 where the pointer must stop; -1 while spinning with no result yet.
    /// </summary>
    private int m_iSelectIndex; 
    private Vector3 m_PointerOriginPos;
    private GameObject m_WheelNodeGo;
    /// <summary>
    /// 0 idle, 1 speeding up, 2 constant speed awaiting the result, 3 slowing down; only ever
    /// advanced by ++ or reset to 0.
    /// </summary>
    private int m_iRotateState;
    public static ActivityConfig s_ActiveConfig;
    public static LotteryScript s_Instance;
    private float m_fPointerYOffset = 54;
    /// <summary>
    /// Holds the click time plus 0.5 s, so it both debounces clicks and times the 3 s speed-up.
    /// </summary>
    private float m_fLastStartTime;
    /// <summary>
    /// Token cost of the current spin, 0 for a free spin; cleared once the deduction is broadcast.
    /// </summary>
    private int m_iSpeedToken;

    // Use this for initialization
    void Start()
    {
        s_Instance = this;
        m_WheelNodeGo = this.gameObject;
        m_PointerGo = m_WheelNodeGo.transform.Find("Pointer").gameObject;
        m_SelectItemObject = m_WheelNodeGo.transform.Find("ItemHighlight").gameObject;
        m_PointerOriginPos = m_PointerGo.transform.localPosition;
        // Shifts the stored origin down by the radius, so the pointer orbits a centre 54 units
        // below where it sits, and angle 0 puts it back at its placed position.
        m_PointerOriginPos.y -= m_fPointerYOffset;
        GameObject obj = m_WheelNodeGo.transform.Find("StartButton").gameObject;
        UIEventListener.Get(obj).onClick = OnStartBtnClicked;
        m_SelectItemObject.SetActive(false);
    }

    private void SetStartButton(bool bEnabled)
    {
        GameObject obj = m_WheelNodeGo.transform.Find("StartButton").gameObject;
        if (obj != null)
        {
            UIButton btn = obj.GetComponent<UIButton>();
            btn.isEnabled = bEnabled;
        }
    }
    void OnDestroy()
    {
        s_Instance = null;
    }
    
    public void ShowItemData()
    {
        if (m_WheelNodeGo == null)
            m_WheelNodeGo = this.gameObject;
        // Slots alternate Prize and Quantity fields, each read as an item ID: Prize1 goes to slot
        // 0, Quantity1 to slot 1, and so on up to Quantity4 in slot 7. ExtractLuckdraw matches
        // results in the same order.
        ShowItemIcon(0, s_ActiveConfig.Prize1);
        ShowItemIcon(1, s_ActiveConfig.Quantity1);
        ShowItemIcon(2, s_ActiveConfig.Prize2);
        ShowItemIcon(3, s_ActiveConfig.Quantity2);
        ShowItemIcon(4, s_ActiveConfig.Prize3);
        ShowItemIcon(5, s_ActiveConfig.Quantity3);
        ShowItemIcon(6, s_ActiveConfig.Prize4);
        ShowItemIcon(7, s_ActiveConfig.Quantity4);
    } 

    private void ShowItemIcon(int iIndex, int iItemID)
    {
        ItemConfig item = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemID);
        if (item != null)
        {
            GameObject obj = m_WheelNodeGo.transform.Find("Reward" + iIndex.ToString()).gameObject;
            obj.GetComponent<AwardItemSlot>().SetItemByConfig(iItemID, true, new Vector3(), 0);
            
        }
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        // Closing is allowed when idle, or once 10 s have passed since the stored start time,
        // which is 9.5 s after the click.
        if (m_iRotateState == 0 || m_fLastStartTime + 10 < Time.time)
            UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
    }

    public void ShowFreeCount()
    {
        if (BenefitActivityData.s_iTodyFreeCount > 0)
        {
            string lableCount = Localization.instance.Get("Activity_LuckyDraw_001");
            UnityUtility.SetChildObjectValue(this.gameObject, "FreeCount", string.Format(lableCount, BenefitActivityData.s_iTodyFreeCount.ToString()));
            UnityUtility.SetChildObjectVisible(this.gameObject, "FreeCount", true);
            UnityUtility.SetChildObjectVisible(this.gameObject, "LotterNote", false);
        }
        else
        {
            UnityUtility.SetChildObjectVisible(this.gameObject, "FreeCount", false);
            UnityUtility.SetChildObjectVisible(this.gameObject, "LotterNote", true);
            GameObject lbObject = transform.Find("LotterNote").gameObject;
            UnityUtility.SetChildObjectValue(lbObject, "Label", s_ActiveConfig.Condition1.ToString());
            
        }
    }

    private void OnStartBtnClicked(GameObject obj)
    {
        // Ignores clicks within 0.5 s of the last one and while the wheel is still moving.
        if (m_fLastStartTime >= Time.time || m_iRotateState != 0)
            return;
        m_fLastStartTime = Time.time + 0.5f;
        bool isEnoughOrNot = false;
        if (BenefitActivityData.s_iTodyFreeCount > 0)
        {
            isEnoughOrNot = true;
            m_iSpeedToken = 0;
        }
        else
        {
            m_iSpeedToken = s_ActiveConfig.Condition1;
            isEnoughOrNot = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, m_iSpeedToken,true,0);
        }
        if (isEnoughOrNot)
        {
            SetStartButton(false);
            m_iSelectIndex = -1;
            m_iRotateState++;
            // 4π rad/s², which reaches the 4π rad/s speed cap in 1 s.
            m_fRotateAcceleration = 2 * Mathf.PI / 0.5f;
            m_SelectItemObject.SetActive(false);
        }
    }

    private Cmd.ItemData_Response m_LotteryGetItem;
    // Update is called once per frame
    void Update()
    {
        if (m_iRotateState != 0)
        {
            if (m_iRotateState == 1)
            {
                // The cap is checked before adding, so the speed can overshoot it by one frame's
                // increment.
                if (m_fRotateVelocity <= Mathf.PI * 2 / 0.5f)
                    m_fRotateVelocity += m_fRotateAcceleration * Time.deltaTime;
                if (Time.time > m_fLastStartTime + 3)
                    m_iRotateState++;
            }
            else if (m_iRotateState == 3)
            {
                if (m_fRotateVelocity > 0)
                    m_fRotateVelocity += m_fRotateAcceleration * Time.deltaTime;
                if (m_fRotateVelocity < 0)
                    m_fRotateVelocity = 0;
            }
            m_fPointerRotateAngle += m_fRotateVelocity * Time.deltaTime;
            if (m_fRotateVelocity == 0)
            {
                // On stop the highlight jumps to the chosen Reward slot, and the award popup shows
                // only when the server returned an item.
                m_iRotateState = 0;
                GameObject obj = m_WheelNodeGo.transform.Find("Reward" + m_iSelectIndex.ToString()).gameObject;
                m_SelectItemObject.transform.localPosition = obj.transform.localPosition;
                m_SelectItemObject.SetActive(true);
                SetStartButton(true);
                if (m_LotteryGetItem != null)
                {
                    List<Cmd.ItemData_Response> list = new List<Cmd.ItemData_Response>();
                    list.Add(m_LotteryGetItem);
                    Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(list);
                }
            }
            // Keeps the angle in [0, 2π), which ExtractLuckdraw relies on for its turn count.
            if (m_fPointerRotateAngle >= Mathf.PI * 2)
                m_fPointerRotateAngle -= Mathf.PI * 2;
            // Places the pointer at (sin θ, cos θ) times the radius from the shifted origin, so it
            // circles clockwise while the rotation below turns it by the same angle.
            float fpx = -Mathf.Sin(-m_fPointerRotateAngle) * m_fPointerYOffset;
            float fpy = Mathf.Cos(-m_fPointerRotateAngle) * m_fPointerYOffset;
            Vector3 vec = new Vector3(m_PointerOriginPos.x + fpx, m_PointerOriginPos.y + fpy, m_PointerOriginPos.z);
            m_PointerGo.transform.localRotation = Quaternion.AngleAxis(-m_fPointerRotateAngle * Mathf.Rad2Deg, Vector3.forward);
            m_PointerGo.transform.localPosition = vec;
        }
    }
    //抽奖消息
    public void ExtractLuckdraw(Cmd.ItemData_Response item)
    {
        // Only acts in state 2; a result arriving during the speed-up or while idle is discarded.
        if (m_iRotateState != 2)
            return;
        m_LotteryGetItem = item;

        if (m_iSpeedToken > 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -m_iSpeedToken);
            m_iSpeedToken = 0;
        }
        // Defaults to slot 0 when the item is null or its template matches no slot.
        m_iSelectIndex = 0;
        if (item != null)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, item);
            if (s_ActiveConfig.Prize1 == item.templateidx)
                m_iSelectIndex = 0;
            else if (s_ActiveConfig.Quantity1 == item.templateidx)
                m_iSelectIndex = 1;
            else
                if (s_ActiveConfig.Prize2 == item.templateidx)
                    m_iSelectIndex = 2;
                else if (s_ActiveConfig.Quantity2 == item.templateidx)
                    m_iSelectIndex = 3;
                else if (s_ActiveConfig.Prize3 == item.templateidx)
                    m_iSelectIndex = 4;
                else if (s_ActiveConfig.Quantity3 == item.templateidx)
                    m_iSelectIndex = 5;
                else if (s_ActiveConfig.Prize4 == item.templateidx)
                    m_iSelectIndex = 6;
                else if (s_ActiveConfig.Quantity4 == item.templateidx)
                    m_iSelectIndex = 7;
        }
        // Operator precedence makes this (angle / π) * 2, so with the angle in [0, 2π) it is 0 to
        // 3 and adds that many extra full turns below.
        int iOriginIndex = Mathf.FloorToInt(m_fPointerRotateAngle / Mathf.PI * 2);//为整数
        // Each slot spans π/4, and the stop point is slot * 45° + 8°, always more than 3.5π ahead.
        // Example: angle 1.0 rad, index 0 and slot 3 give 19π/4 + 0.14 ≈ 15.06 rad.
        float resultAngle = ((iOriginIndex * 8 + 16 + m_iSelectIndex) * Mathf.PI * 0.25f) + 8 * Mathf.Deg2Rad;
        float componentAngle = resultAngle - m_fPointerRotateAngle;//差值角了
        // A uniform slow-down from speed v over distance d takes 2d/v; e.g. d ≈ 14.06 rad at v ≈
        // 12.57 rad/s gives about 2.24 s and an acceleration near -5.61 rad/s².
        float componentTime = componentAngle * 2 / m_fRotateVelocity;//差值时间
        m_fRotateAcceleration = -m_fRotateVelocity / (componentTime);
        m_iRotateState++;

        // A free spin, when any remain, uses one up and refreshes both the activity panel count
        // and this wheel's label.
        if (BenefitActivityData.s_iTodyFreeCount > 0)
        {
            BenefitActivityData.s_iTodyFreeCount--;
            BenefitActivityLogic.s_Instance.UpdateFreeCounts(BenefitActivityData.s_iTodyFreeCount, false);
            ShowFreeCount();
        }
        else if (m_iSpeedToken > 0)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -m_iSpeedToken);
            m_iSpeedToken = 0;
        }
    }
};
