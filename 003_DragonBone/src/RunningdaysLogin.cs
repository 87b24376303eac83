/*
 * Builds the seven-day login reward panel. Start instantiates seven item cards under a draggable
 * list, fills each from the login reward table and sets localized labels. It then scrolls so the
 * first unclaimed day is in view. The back button hides the panel through UiFactory, and
 * s_Instance points to the live panel until it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Cmd;

public class RunningdaysLogin : MonoBehaviour
{
    public static RunningdaysLogin s_Instance;

    public GameObject BackBtn;
    public GameObject ShowView;

    private GameObject m_titleNode;     // 标题
    private GameObject m_lowdesc;       // 说明

    private UIDraggablePanelEx DragView;

    void Start()
    {
        s_Instance = this;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        DragView = ShowView.GetComponent<UIDraggablePanelEx>();

        showDaysInfo();

        m_titleNode = this.transform.FindChild("HeadTitle").gameObject;
        m_lowdesc = this.transform.FindChild("lowdesc").gameObject;
        m_titleNode.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_LoginReward_02");
        m_lowdesc.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_LoginReward_05");
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    void itemUpdate(GameObject go, int iObjectIndex, int iInDataIndex)
    {
        
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    void UpdateAllItems(int nums)
    {
        DragView.ItemMaxCount = nums;
        
        DragView.UpdateAllItems(true);
    }

    // 显示每日登录需要的参数信息
    private void showDaysInfo()
    {
        GameObject items = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/RunningDaysLoginItem");
        Dictionary<int, LoginRewardConfig> _loginTalbe = Singleton<ConfigMG>.Ins.m_LoginRewardTable.GetConfig();
        List<LoginRewardConfig> _loginlist = new List<LoginRewardConfig>();
        // Card order follows the enumeration of the table's values, and the table must hold at
        // least seven entries or _loginlist[ii] throws.
        foreach (LoginRewardConfig loginReward in _loginTalbe.Values)
        {
            _loginlist.Add(loginReward);
        }

        for (int ii = 0; ii < 7; ++ii)
        {
            GameObject go = NGUITools.AddChild(ShowView, items);
            // Cards are named RunningDaysLoginItem(Clone)1 to 7; setItemPos looks them up by these
            // names.
            go.name = go.name + (ii + 1).ToString();
            DragView.AddChildGameObject(go);
            // The update callback does nothing and is reassigned on each pass.
            DragView.SetItemDataUpdate(itemUpdate);
            go.GetComponent<RunningDaysLoginItemLogic>().setRunningDaysLoginItemState(_loginlist[ii], ii + 1);
        }

        UnityUtility.ResetScrollListView(ShowView, ShowView);
        UpdateAllItems(7);

        setItemPos();
    }

    // 设置容器拖动的位置
    private void setItemPos()
    {
        // With a streak of 0 or 1 the list is not scrolled.
        int _itemIndex = Singleton<RunningDaysLoginData>.Ins.Logincontinuous;
        if (_itemIndex <= 1)
        {
            return;
        }

        int _firstReceiveIndex = Singleton<RunningDaysLoginData>.Ins.firstCanReceiveDay();
        if(_firstReceiveIndex <= 1)
        {
            return;
        }

        GameObject firstGo = ShowView.transform.FindChild("RunningDaysLoginItem(Clone)" + 1).gameObject;
        GameObject secondGo = ShowView.transform.FindChild("RunningDaysLoginItem(Clone)" + _firstReceiveIndex).gameObject;
        // The difference is taken on y, because the list runs vertically.
        float _offsetX = secondGo.transform.localPosition.y - firstGo.transform.localPosition.y;
        Vector3 _currentV = ShowView.transform.localPosition;

        float offSetWithList = 25.0f;
        // Example: card 1 at y = 0 and first unclaimed day 3 at y = -200 give an offset of -200,
        // so the panel moves 200 - 25 = 175 upward.
        DragView.MoveRelative(new Vector3(0.0f, -_offsetX - offSetWithList, 0.0f));
    }
}
