/*
 * Screen for choosing a role to transfer class. It lists every role whose level has reached its
 * config's MaxLevel: chosen roles come first and get a flag, then hired heroes follow. Five pooled
 * item objects are recycled by the draggable panel, which rebinds them through
 * ScrollItemDataChange. Selecting an item fills the right panel's title and description and
 * records a pending index. Update then builds that role's model and publishes the role to
 * TransferDetailLogic.s_RoleData. The static s_Instance refers to the live screen, or is null once
 * it is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class TransferRoleSelectLogic : MonoBehaviour
{
    GameObject m_LeftNode;                  // 左边职业
    GameObject m_RightNode;                 // 右边职业
    public GameObject RootActorView;        //滚动容器
    /// <summary>
    /// Set by FillAllRoles to the number of chosen roles that passed the level filter. Data indexes
    /// below this value show the flag.
    /// </summary>
    int m_iGroundRoleCount;                 // 主角职业数(这些要加红旗)

    // 滚动物品列表
    List<RoleData> m_AllRolesList = new List<RoleData>();
    UIDraggablePanelEx m_DraggablePanel;
    GameObject m_StoreItemNode;
    GameObject m_SelectItem;

    //职业人物
    iCombatInstance m_RoleInstance;
    /// <summary>
    /// Data index of a model waiting to be built, or -1 when none. SetItemDesc sets it and Update
    /// consumes it.
    /// </summary>
    int m_iCreateDataIndex = -1;

    public static TransferRoleSelectLogic s_Instance;

    // Use this for initialization
    void Start()
    {
        s_Instance = this;
        UnityUtility.FindChildTraversing(gameObject.transform, "LeftPanel", ref m_LeftNode);
        UnityUtility.FindChildTraversing(gameObject.transform, "RightPanel", ref m_RightNode);
        UnityUtility.FindChildTraversing(gameObject.transform, "StoreItemNode", ref m_StoreItemNode);
        // Without an inspector-assigned container, items are parented under StoreItemNode.
        if(RootActorView == null)
        {
            RootActorView = m_StoreItemNode;
        }

        Transform conbtn = m_RightNode.transform.Find("Continue");
        if(conbtn != null)
        {
            UIEventListener.Get(conbtn.gameObject).onClick = OnContinueBtnClicked;
        }

        GameObject backBtn = null;
        UnityUtility.FindChildTraversing(gameObject.transform, "BackButton", ref backBtn);
        if(backBtn != null)
        {
            UIEventListener.Get(backBtn).onClick = OnBackBtnClicked;
        }

        // 开始显示物品列表
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        GameObject itemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Transfer/TransferRoleItem");
        // Only five item objects exist. The draggable panel recycles them across all data indexes,
        // so any count of roles reuses these five.
        for (int i = 0; i < 5; i++)
        {
            GameObject go = NGUITools.AddChild(RootActorView, itemPrefab);
            m_DraggablePanel.AddChildGameObject(go);
        }
        // The callback must be registered before UpdateRoleData, which makes the panel bind data
        // to the items.
        m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        UpdateRoleData();
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    // 更新职业数据
    public void UpdateRoleData()
    {
        FillAllRoles();
        UpdateAllItems();
    }

    void UpdateAllItems()
    {
        // Resets the scroll view before the item count changes.
        UnityUtility.ResetScrollListView(RootActorView, m_StoreItemNode);

        if (m_DraggablePanel != null)
        {
            // Tells the panel how many data indexes exist. The pooled children are then bound to
            // indexes up to this count.
            m_DraggablePanel.ItemMaxCount = m_AllRolesList.Count;
            m_DraggablePanel.UpdateAllItems(true);

            // When the list is not empty, the first pooled child is selected, which also queues
            // its model to be built.
            if(m_AllRolesList.Count > 0)
            {
                //默认选中第一个
                SelectItemObject( m_DraggablePanel.GetChildObject(0));
            }
            else
            {
                // With no qualifying roles, the left panel shows the empty text and the right
                // panel is hidden.
                UnityUtility.SetChildObjectLocalication(m_LeftNode, "NoneDesc", "ClassText_006");
                m_RightNode.SetActive(false);
            }
        }

    }

    /**
     * 滚动数据改变
     */
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Gives the item a back-reference so it can call SelectItemObject on this screen.
        TransferRoleSelectItem trs = go.GetComponentInChildren<TransferRoleSelectItem>();
        if(trs != null)
        {
            trs.m_TransferRoleSelect = this;
        }

        UnityUtility.SetChildObjectValue(go, "LevelLabel", "Lv" + m_AllRolesList[iDataIndex]._Level.ToString());
        UnityUtility.SetChildObjectValue(go, "NameLabel", m_AllRolesList[iDataIndex]._Name);

        //红旗显示
        UnityUtility.SetChildObjectVisible(go, "Flag", (iDataIndex < m_iGroundRoleCount) ? true : false);

        //显示头像
        GameObject bg = go.transform.Find("HeadBtn").gameObject;
        // The head image name is the role's icon name with "01" appended.
        UnityUtility.SetChildObjectImage(bg,
            "Background",
            m_AllRolesList[iDataIndex]._ImageAtlas,
            m_AllRolesList[iDataIndex]._ImageIcon + "01",
            new Vector2(86, 83)
            );

        // 隐藏高亮光晕
        UnityUtility.SetChildObjectVisible(go, "HighlightBackground", false);
    }

    // 当前选中的对象
    public void SelectItemObject(GameObject go)
    {
        // Only one item stays highlighted; the previous selection is cleared first.
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", false);
        }

        m_SelectItem = go;
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", true);
            //设定选中描述
            SetItemDesc(m_SelectItem);
        }
    }

    /**
     * 设置物品描述 
     */
    void SetItemDesc(GameObject go)
    {
        // Converts the pooled child back to its current data index in m_AllRolesList.
        int index = m_DraggablePanel.GetDataIndexFromChild(go);

        UnityUtility.SetChildObjectValue(m_RightNode, "Title", m_AllRolesList[index]._Name);
        ActorCommonConfig actorcom = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_AllRolesList[index]._ConfigId);
        if (actorcom != null)
        {
            ActorConfig config = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(actorcom.RelateActor);
            if (config != null)
            {
                UnityUtility.SetChildObjectLocalication(m_RightNode, "Desc", config.ClassText1);
            }
        }


        //准备创建的职业
        if (m_RoleInstance != null)
        {
            // The old model is removed immediately. The new one is built in Update, not here.
            UnityEngine.Object.DestroyImmediate(m_RoleInstance.transform.gameObject);
        }
        m_iCreateDataIndex = index;          //创建的职业
    }

    void FillAllRoles()
    {
        // Without a DataCenter the previous list stays unchanged.
        if (Singleton<DataCenter>.Ins == null)
        {
            return;
        }

        m_AllRolesList.Clear();

        //已选择职业
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count; i++)
        {
            AddRole(Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i]);
        }

        // Recorded after the chosen roles are added and before the hired heroes, so it counts only
        // qualifying chosen roles.
        m_iGroundRoleCount = m_AllRolesList.Count;

        //雇佣的职业
        for (int i = 0; i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count; i++)
        {
            AddRole(Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i]);
        }
    }

    /**
     * 添加角色
     */
    void AddRole(RoleData rd)
    {
        // A role is skipped without any message if either config lookup fails.
        ActorCommonConfig actorcom = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(rd._ConfigId);
        if (actorcom == null)
        {
            return;
        }

        ActorConfig config = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(actorcom.RelateActor);
        if(config == null)
        {
            return;
        }

        // Only roles at or above their actor's MaxLevel qualify. For example, with MaxLevel 30,
        // level 30 is listed and level 29 is not.
        if (rd._Level >= config.MaxLevel)
        {
            m_AllRolesList.Add(rd);
        }
    }

    /**
     *  继续转职
     * */
    void OnContinueBtnClicked(GameObject obj)
    {
        // Opens the detail panel only if one is not already alive.
        if(TransferDetailLogic.s_Instance == null)
        {
            UiFactory.Ins.ShowUI(UiPrefabName.TransferDetailPanel, false, false, UIEffectType.PopOut);
        }
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    void Update()
    {
        // 重设职业
        if( m_iCreateDataIndex >= 0 && m_iCreateDataIndex < m_AllRolesList.Count)
        {
            Transform playerCreater = m_RightNode.transform.Find("Worrior");
            // The model is parented under the right panel's "Worrior" child.
            m_RoleInstance = new UIPlayerCreator().CreateIns(m_AllRolesList[m_iCreateDataIndex],playerCreater);
            UnityUtility.SetRoleAnimationScale(m_RoleInstance.gameObject, UnityEngine.Vector3.one);
            // Hands the selected role to the detail panel through its static field.
            TransferDetailLogic.s_RoleData = m_AllRolesList[m_iCreateDataIndex];

            // 设个标志
            m_iCreateDataIndex = -1;
        }
    }
}
