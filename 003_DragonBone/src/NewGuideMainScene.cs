/*
 * Keeps the main scene's entry buttons in step with which game systems are open. Awake collects
 * the top-right menu's item buttons under the GridLayer child and subscribes Initialize to the
 * system-opened event. Initialize fills a table indexed by MaimSceneMenuType with the scene's
 * buttons, then sets each button's lock sprite, effect and MenuItemSlot lock from SystemMG. The
 * new-guide methods open the given systems in SystemMG and show their name, effect and slot. They
 * all read that table, so they change no buttons until Initialize has run at least once.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 新手引导进入主界面后，刷新出来的界面
/// 
/// </summary>

public class NewGuideMainScene : MonoBehaviour
{
    private static NewGuideMainScene mInstance;
    public static NewGuideMainScene instance
    {
        get
        {
            // Searches the scene for the main scene clone on every access. If none is found, the
            // last cached component is returned, which may be null.
            GameObject goListPanel = GameObject.Find("MainScene(Clone)");
            if (goListPanel != null)
            {
                mInstance = goListPanel.GetComponent<NewGuideMainScene>();
            }
            return mInstance;
        }
    }

    public GameObject Store;
    public GameObject Charge;
    public GameObject HeroHeadImageSolt;
    public GameObject Wujinzhita;
    public GameObject Kuangkeng;
    public GameObject Jinjichang;
    public GameObject Shilianchang;
    public GameObject MysteryShop;
    public GameObject Jiuguang;
    public GameObject BraveMaze;
    public GameObject RongLu;
    public GameObject Prayer;
    public GameObject WorldBoss;
    public GameObject BenefitActivity;

    public GameObject Coliseum;
    public GameObject Yuanzheng;

    public GameObject Chat;

    public GameObject RightTopMenu;

    public UIGrid _GridMenu;
    public UIDraggablePanel _PanelMenu;
    /// <summary>
    /// Sized from RightTopMenuScript's static counts when this component is created, then filled by
    /// findHorizontalMenuItem and findVerticalMenuItem.
    /// </summary>
    GameObject[] HorizontalmenuItems = new GameObject[RightTopMenuScript.HorizontalItemCount];
    GameObject[] VerticalmenuItems = new GameObject[RightTopMenuScript.VerticalItemCount];
    /// <summary>
    /// One slot per MaimSceneMenuType value. Types with no assigned button stay null and are
    /// skipped by every method here.
    /// </summary>
    GameObject[] MaimSceneMenus = new GameObject[(int)MaimSceneMenuType.count];
    /// <summary>
    /// 调用程序： //初始化全部标志
    /// </summary>
    public void Initialize()
    {
        MaimSceneMenus[(int)MaimSceneMenuType.Wujinzhita] = Wujinzhita;
        MaimSceneMenus[(int)MaimSceneMenuType.Kuangkeng] = Kuangkeng;
        MaimSceneMenus[(int)MaimSceneMenuType.Jinjichang] = Jinjichang;
        MaimSceneMenus[(int)MaimSceneMenuType.Shilianchang] = Shilianchang;
        MaimSceneMenus[(int)MaimSceneMenuType.JiuGuan] = Chat;
        MaimSceneMenus[(int)MaimSceneMenuType.BraveMaze] = BraveMaze;
        MaimSceneMenus[(int)MaimSceneMenuType.Risk] = BenefitActivity;
        MaimSceneMenus[(int)MaimSceneMenuType.Store] = Store;
        MaimSceneMenus[(int)MaimSceneMenuType.Charge] = Charge;
        MaimSceneMenus[(int)MaimSceneMenuType.Prayer] = Prayer;
        MaimSceneMenus[(int)MaimSceneMenuType.MysteryStore] = MysteryShop;
        MaimSceneMenus[(int)MaimSceneMenuType.WorldBoss] = WorldBoss;
        MaimSceneMenus[(int)MaimSceneMenuType.Coliseum] = Coliseum;
        MaimSceneMenus[(int)MaimSceneMenuType.Yuanzheng] = Yuanzheng;
        MaimSceneMenus[(int)MaimSceneMenuType.Blacksmith] = RongLu;

        // The first eight horizontal menu items map in order to these types; any further items get
        // no type.
        MaimSceneMenus[(int)MaimSceneMenuType.Role] = HorizontalmenuItems[0];
        MaimSceneMenus[(int)MaimSceneMenuType.Bag] = HorizontalmenuItems[1];
        MaimSceneMenus[(int)MaimSceneMenuType.Quset] = HorizontalmenuItems[2];
        MaimSceneMenus[(int)MaimSceneMenuType.Friend] = HorizontalmenuItems[3];
        MaimSceneMenus[(int)MaimSceneMenuType.Rank] = HorizontalmenuItems[4];
        MaimSceneMenus[(int)MaimSceneMenuType.Log] = HorizontalmenuItems[5];
        MaimSceneMenus[(int)MaimSceneMenuType.Settting] = HorizontalmenuItems[6];
        MaimSceneMenus[(int)MaimSceneMenuType.FinalSkill] = HorizontalmenuItems[7];


        for (int i = 0, length = MaimSceneMenus.Length; i < length; i++)
        {
            if (MaimSceneMenus[i] == null)
                continue;
            GameObject menuItem = MaimSceneMenus[i];

            // The lock sprite is shown when the system is closed and the effect when it is open,
            // so on buttons that have both, exactly one is visible.
            if (menuItem.transform.FindChild("LockSprite") != null)
                menuItem.transform.FindChild("LockSprite").transform.gameObject.SetActive(!SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)(i), false));
            if (menuItem.transform.FindChild("Effect") != null)
                menuItem.transform.FindChild("Effect").transform.gameObject.SetActive(SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)(i), false));

            if (menuItem.GetComponentInChildren<MenuItemSlot>() != null)
                menuItem.GetComponentInChildren<MenuItemSlot>().SetIfOpened(SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)(i), false));


        }


    }
    /// <summary>
    /// 根据新手引导进度 开启系统
    /// 
    /// </summary>
    /// <param name="openMenus"></param>
    public void InitMaimSceneMenusByNewGuide(List<MaimSceneMenuType> openMenus)
    {
        // SystemMG opens each type even when it has no button, because the null check comes after
        // that call.
        foreach (MaimSceneMenuType menuType in openMenus)
        {
            SystemMG.Ins.OpenSystemIfOpen(menuType);
            if (MaimSceneMenus[(int)menuType] == null)
                continue;
            if (MaimSceneMenus[(int)menuType].transform.FindChild("Name") != null)
                MaimSceneMenus[(int)menuType].transform.FindChild("Name").transform.gameObject.SetActive(true);

            if (MaimSceneMenus[(int)menuType].transform.FindChild("Effect") != null)
                MaimSceneMenus[(int)menuType].transform.FindChild("Effect").transform.gameObject.SetActive(true);

            if (MaimSceneMenus[(int)menuType].GetComponentInChildren<MenuItemSlot>() != null)
                MaimSceneMenus[(int)menuType].GetComponentInChildren<MenuItemSlot>().SetIfOpened(true);

        }
          

    }
    /// <summary>
    /// Shows the same parts as above for a single type, then opens the system and lays out the grid
    /// again so the layout reflects the change.
    /// </summary>
    public void OpenMaimSceneMenusByNewGuide(MaimSceneMenuType type)
    {
        if (MaimSceneMenus[(int)type] == null)
            return;
        if (MaimSceneMenus[(int)type].transform.FindChild("Name") != null)
            MaimSceneMenus[(int)type].transform.FindChild("Name").transform.gameObject.SetActive(true);

        if (MaimSceneMenus[(int)type].transform.FindChild("Effect") != null)
            MaimSceneMenus[(int)type].transform.FindChild("Effect").transform.gameObject.SetActive(true);

        if (MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>() != null)
            MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>().SetIfOpened(true);


        SystemMG.Ins.OpenSystemIfOpen(type);

        _GridMenu.Reposition();
        // Makes the draggable panel recompute its clipping after the grid has moved.
        _PanelMenu.repositionClipping = true;
    }

    public void OpenMaimSceneMenusUiEffect(MaimSceneMenuType type)
    {
        if (MaimSceneMenus[(int)type] == null)
            return;
        if (MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>() != null)
            MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>().AddUiEffect();

    }
    #region 生命周期 start

    void Awake()
    {
        findMenuItem();

        // Initialize runs again on every system-opened event and re-derives all lock and effect
        // states. OnDestroy removes the listener so a destroyed scene is not called.
        NotificationMG.Ins.AddListener(AllEvent.On_System_Opened, Initialize);
    }

    void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener(AllEvent.On_System_Opened, Initialize);
    }

    void findMenuItem()
    {
        findHorizontalMenuItem();
        findVerticalMenuItem();
    }
    void findHorizontalMenuItem()
    {
        GameObject gridLayerObj = null;
        // Looks up the GridLayer descendant and expects children named menuItem1, menuItem2 and so
        // on, each holding an ItemBtn. If any of these is missing, the chained FindChild call
        // throws.
        UnityUtility.FindChildTraversing(transform, "GridLayer", ref gridLayerObj);
        for (int i = 0; i < HorizontalmenuItems.Length; i++)
        {
            string menuItem = "menuItem" + (i + 1).ToString();
            string menuItemBtn = "ItemBtn";
            HorizontalmenuItems[i] = gridLayerObj.transform.FindChild(menuItem).FindChild(menuItemBtn).gameObject;
        }
    }

    void findVerticalMenuItem()
    {
        GameObject gridLayerObj = null;
        UnityUtility.FindChildTraversing(transform, "GridLayer", ref gridLayerObj);
        for (int i = 0; i < VerticalmenuItems.Length; i++)
        {
            string menuItem = "menuItem" + (i + 1).ToString();
            string menuItemBtn = "ItemBtn";
            VerticalmenuItems[i] = gridLayerObj.transform.FindChild(menuItem).FindChild(menuItemBtn).gameObject;
        }
    }

    /// <summary>
    /// Adds the slot effect to each listed type's button; types without a button or a MenuItemSlot
    /// are skipped.
    /// </summary>
    public void _ShowShiningBtn(List<MaimSceneMenuType> shineType)
    {
        foreach (var item in shineType)
        {
            OpenMaimSceneMenusUiEffect(item);
        }
    }

    #endregion
    /// <summary>
    /// Reactivates every mapped button, then repositions the grid so the shown buttons are laid out
    /// again.
    /// </summary>
    public void ShowAllButton()
    {
        foreach (GameObject slot in MaimSceneMenus)
        {
            if (slot == null)
                continue;
            slot.SetActive(true);
        }
        _GridMenu.Reposition();
    }

    // Update is called once per frame
	void Update () {
        

	}
}
