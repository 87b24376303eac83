/*
 * Drives the main store window: a left menu of five tab checkboxes, each paired with one store
 * panel. Awake caches the tab labels, hides all five store panels, shows or hides each tab by
 * whether its system is open, and sets localized tab text. setMainStoreData, called with a
 * StoreMode, unchecks every tab, opens the garbage-sell popup when sellable items exist, and
 * checks the tab for that mode. The on...ItemActive handlers take a tab's checked state and, when
 * it is true, hide every store panel and show the matching one.
 */
using UnityEngine;

public class MainStorePanelLogic : MonoBehaviour
{
    //storeItemView
    public GameObject leftPanel;

    public GameObject StoreItem;
    public GameObject ChallengeItem;
    public GameObject ArcadeItem;
    public GameObject YuanzhengItem;
    public GameObject ColiseumItem;


    //storeView
    public GameObject storePanel;
    public GameObject ChallengeStorePanel;
    public GameObject ArcadeStorePanel;
    public GameObject YuanzhengStorePanel;
    public GameObject ColisuemStorePanel;

    public GameObject CloseBtn;

    /// <summary>
    /// Found in Awake as the first UILabel in each tab's hierarchy.
    /// </summary>
    UILabel StoreItemLabel;
    UILabel ChallengeItemLabel;
    UILabel ArcadeItemLabel;
    UILabel YuanzhengItemLabel;
    UILabel ColiseumItemLabel;
    /// <summary>
    /// Indexed by MaimSceneMenuType value, with its length taken from that enum's count member;
    /// only five slots are filled in setInitialState, and the rest stay null and are skipped.
    /// </summary>
    private GameObject[] MaimSceneMenus = new GameObject[(int)MaimSceneMenuType.count];
    void Awake()
    {

        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
      

        StoreItemLabel = StoreItem.GetComponentInChildren<UILabel>();
        ChallengeItemLabel = ChallengeItem.GetComponentInChildren<UILabel>();
        ArcadeItemLabel = ArcadeItem.GetComponentInChildren<UILabel>();
        YuanzhengItemLabel = YuanzhengItem.GetComponentInChildren<UILabel>();
        ColiseumItemLabel = ColiseumItem.GetComponentInChildren<UILabel>();

        // Panels are hidden before tab visibility and text are set, so no store is visible until a
        // tab becomes active.
        setStoreInitialState();

        setInitialState();
        setText();

    }
    /// <summary>
    /// 设置各界面元素的文字
    /// </summary>
    void setText()
    {
        StoreItemLabel.text = Localization.instance.Get("prefabs_66_10");
        ChallengeItemLabel.text = Localization.instance.Get("ItemJump_0117");
        ArcadeItemLabel.text = Localization.instance.Get("ItemJump_0116");
        YuanzhengItemLabel.text = Localization.instance.Get("ItemJump_0120");
        ColiseumItemLabel.text = Localization.instance.Get("ItemJump_0115");
    }

    public void setMainStoreData(StoreMode _mode)
    {
        // Clears every tab so only the one chosen below ends up checked.
        setStoreInitialChecked();
        
        // Runs on every call, before the tab is chosen; it opens nothing when no owned item is
        // sellable.
        GarbageSellPanelLogic.SellGarbageItem();
        switch (_mode)
        {
            case StoreMode.Store:
                StoreItem.GetComponent<UICheckbox>().isChecked = true;
                break;
            case StoreMode.ChallengeStore:
                ChallengeItem.GetComponent<UICheckbox>().isChecked = true;
                break;
            case StoreMode.ArcadeStore:
                ArcadeItem.GetComponent<UICheckbox>().isChecked = true;
                break;
            case StoreMode.YuanzhengStore:
                YuanzhengItem.GetComponent<UICheckbox>().isChecked = true;
                break;
            case StoreMode.ColiseumStore:
                ColiseumItem.GetComponent<UICheckbox>().isChecked = true;
                break;
            // Any other mode leaves every tab unchecked.
            default:
                break;
        }
    }

    void setInitialState()
    {
        MaimSceneMenus[(int)MaimSceneMenuType.Store] = StoreItem;
        MaimSceneMenus[(int)MaimSceneMenuType.Jinjichang] = ChallengeItem;
        MaimSceneMenus[(int)MaimSceneMenuType.Shilianchang] = ArcadeItem;
        MaimSceneMenus[(int)MaimSceneMenuType.Yuanzheng] = YuanzhengItem;
        MaimSceneMenus[(int)MaimSceneMenuType.Coliseum] = ColiseumItem;
       
        
        // The loop index is cast back to the enum, so a tab's slot position must match its
        // MaimSceneMenuType value for the open check to ask about the right system.
        for (int i = 0, imax = MaimSceneMenus.Length; i < imax; i++)
        {
            if (MaimSceneMenus[i] == null)
                continue;
            GameObject go = MaimSceneMenus[i];
            go.SetActive(
                Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)i)
                );
        }
       
        // Called after tab visibility is final so the draggable left panel works from the current
        // set of active tabs.
        leftPanel.GetComponent<UIDraggablePanelEx>().UpdateAllItems(true);
       
    }

    /// <summary>
    /// Deactivates each store panel that is active; the activeSelf checks just skip panels already
    /// hidden.
    /// </summary>
    void setStoreInitialState()
    {
        if (storePanel.activeSelf)
        {
            storePanel.SetActive(false);
        }

        if (ChallengeStorePanel.activeSelf)
        {
            ChallengeStorePanel.SetActive(false);
        }

        if (ArcadeStorePanel.activeSelf)
        {
            ArcadeStorePanel.SetActive(false);
        }

        if (YuanzhengStorePanel.activeSelf)
        {
            YuanzhengStorePanel.SetActive(false);
        }

        if (ColisuemStorePanel.activeSelf)
        {
            ColisuemStorePanel.SetActive(false);
        }
    }

    void setStoreInitialChecked()
    {
        StoreItem.GetComponent<UICheckbox>().isChecked = false;
        ChallengeItem.GetComponent<UICheckbox>().isChecked = false;
        ArcadeItem.GetComponent<UICheckbox>().isChecked = false;
        YuanzhengItem.GetComponent<UICheckbox>().isChecked = false;
        ColiseumItem.GetComponent<UICheckbox>().isChecked = false;
    }

    /// <summary>
    /// Hides all store panels first so at most one is visible; an unlisted mode leaves all hidden.
    /// </summary>
    void showCurrentStore(StoreMode _mode)
    {
        setStoreInitialState();
        switch (_mode)
        {
            case StoreMode.Store:
                storePanel.SetActive(true);
                break;
            case StoreMode.ChallengeStore:
                ChallengeStorePanel.SetActive(true);
                break;
            case StoreMode.ArcadeStore:
                ArcadeStorePanel.SetActive(true);
                break;
            case StoreMode.YuanzhengStore:
                YuanzhengStorePanel.SetActive(true);
                break;
            case StoreMode.ColiseumStore:
                ColisuemStorePanel.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// A false state is ignored; hiding happens in showCurrentStore when another tab turns true.
    /// </summary>
    void onStoreItemActive(bool bIsActive)
    {       
        if (bIsActive)
        {
            showCurrentStore(StoreMode.Store); 
        }
    }

    void onChallengeItemActive(bool bIsActive)
    {
        if (bIsActive)
        {
            showCurrentStore(StoreMode.ChallengeStore);          
        }
    }

    void onArcadeItemActive(bool bIsActive)
    {
        if (bIsActive)
        {
            showCurrentStore(StoreMode.ArcadeStore);
        }
    }

    void onYuanzhengItemActive(bool bIsActive)
    {
       if (bIsActive)
        {
            showCurrentStore(StoreMode.YuanzhengStore); 
        }       
      
    }

    void onColiseumItemActive(bool bIsActive)
    {
       if (bIsActive)
        {
            showCurrentStore(StoreMode.ColiseumStore); 
        }      
    }

    void OnCloseBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);              
    }

}
