/*
 * A picker for one prayer's sub-options. InitPlayerCellData stores the config and a copy of the
 * sub-option IDs, decides whether this use is free, and preselects the first ID. Start reads
 * m_SubKeyList, so InitPlayerCellData has to come before it. Start builds four row objects in a
 * draggable panel, and each data row shows up to five IDs through PrayerSoulCellUIScript. Clicking
 * an item calls setSleletePrayerID, which moves the selection marker. The prayer button sends a
 * Blessing_Request with the prayer ID and the selected sub ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrayerHeroSoulUIScript : MonoBehaviour
{
    public GameObject        CloseBtn;                  // 关闭按钮
    public GameObject        PrayerBtn;                 // 祷告按钮

    public GameObject        HeroSoulList;              // 英雄列表
    public GameObject        SeleteGameObject;          // 选定的GameObject

    public UITexture         ResTexture;                // 材料资源
    public UILabel           NumberLabel;               // 材料数量

    /// <summary>
    /// A private copy made in InitPlayerCellData, so later changes to the caller's list don't reach
    /// this panel.
    /// </summary>
    private List<int>        m_SubKeyList = null;       // 子祷告ID
    [HideInInspector]private QidaoConfig       m_QidaoConfig  = null;
    [HideInInspector]private UIDraggablePanelEx m_DraggablePanel = null;
    [HideInInspector]private GameObject m_CellItemNode = null;

    // 选中的祷告ID
    private int              m_SeleteQidaoID;
    // 是否免费
    private bool             m_IsFree;
 
    //=========================================================================================//
    void Awake()
    {
    }

    // Use this for initialization
    void Start () {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
        UIEventListener.Get(PrayerBtn).onClick = OnPrayerBtnClicked;

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        // 创建英雄列表
        GameObject LineTemp = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(@"Prefab/UI/PrayerPanel/PrayerSoulCellPanel", typeof(GameObject)) as GameObject;
        // Only four row objects are created. The panel calls ScrollItemDataChange to bind them to
        // data row indices.
        for (int i = 0; i < 4; ++i)
        {
            GameObject tempLine = NGUITools.AddChild(HeroSoulList, LineTemp, true);
            tempLine.name = tempLine.name + i.ToString();
            m_DraggablePanel.AddChildGameObject(tempLine);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        UpdateDraggable();
    }

    void ScrollItemDataChange(GameObject uiObject, int iObjectIndex, int iDataIndex)
    {
        // Data row i covers sub IDs 5i to 5i+4, and positions past the end are passed as 0, which
        // hides that item. With 7 IDs, row 1 gets indices 5 and 6, then 0, 0, 0.
        uiObject.GetComponent<PrayerSoulCellUIScript>().RefreshedUI(m_SubKeyList[5 * iDataIndex], 5 * iDataIndex+1 < m_SubKeyList.Count ? m_SubKeyList[5 * iDataIndex + 1] : 0,
        5 * iDataIndex + 2 < m_SubKeyList.Count ? m_SubKeyList[5 * iDataIndex + 2] : 0,
        5 * iDataIndex + 3 < m_SubKeyList.Count ? m_SubKeyList[5 * iDataIndex + 3] : 0,
        5 * iDataIndex + 4 < m_SubKeyList.Count ? m_SubKeyList[5 * iDataIndex + 4] : 0, this);
    }

    private void UpdateDraggable()
    {
        UnityUtility.ResetScrollListView(HeroSoulList, m_CellItemNode);

        if (m_DraggablePanel != null)
        {
            // Gives the number of rows, rounded up: 7 IDs give (7+4)/5 = 2, 10 give 2, and 0 give
            // 0.
            m_DraggablePanel.ItemMaxCount = (m_SubKeyList.Count+4) / 5;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }

    private void UpdatePrayerBtn()
    {
        // Shows the icon of the cost item and QidaoItemNum as the price. This runs only on the
        // paid path of InitPlayerCellData.
        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_QidaoConfig.QidaoNeedItem);
        // 材料图片
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas, null);
        if (texture != null)
        {
            texture.setUITexture(ResTexture);
        }
        ResTexture.transform.localScale = new Vector3(24, 24, ResTexture.transform.localScale.z);
        NumberLabel.text = m_QidaoConfig.QidaoItemNum.ToString();
        NumberLabel.transform.localPosition = new Vector3(10, 0.5f, NumberLabel.transform.localPosition.z);
    }
    void OnCloseBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    void OnPrayerBtnClicked(GameObject go)
    {
        OnRepeatBlessing();
    }

    public void InitPlayerCellData(QidaoConfig aQidaoConfig, float aFreeTime ,List<int> aSubKeyList){
        m_QidaoConfig = aQidaoConfig;
        m_SubKeyList = new List<int>(aSubKeyList);

        // A use is free when the remaining free time is under 0.001 and the config has a positive
        // FreeCd. The free path skips the price display and only moves the number label.
        if (aFreeTime < 0.001f && 0<aQidaoConfig.FreeCd) {
            m_IsFree = true;
            NumberLabel.transform.localPosition = new Vector3(0.5f, 1, NumberLabel.transform.localPosition.z);
        }else {
            UpdatePrayerBtn();
        }

        // Reads index 0, so aSubKeyList must hold at least one ID.
        m_SeleteQidaoID = m_SubKeyList[0];
    }

    // 祷告
    public void OnRepeatBlessing()
    {
        // A free use clears m_IsFree, so the next press goes through the cost check. When
        // QidaoItemNum is 0 the panel is also destroyed, but the request below is still sent in
        // this call.
        if (m_IsFree && 0 < m_QidaoConfig.FreeCd) {
            if (m_QidaoConfig.QidaoItemNum == 0){
                GameObject.Destroy(gameObject);
            }
            m_IsFree = false;
        }
        else if(m_QidaoConfig.QidaoNeedItem!=0 && !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
            ResourceType.CONSUME_ITEM, m_QidaoConfig.QidaoItemNum, true, m_QidaoConfig.QidaoNeedItem)){
                // A paid prayer with a nonzero cost item stops here when the resource check fails.
                // A cost item of 0 skips the check.
                return;             
        }

        Cmd.Blessing_Request request = new Cmd.Blessing_Request();
        request.templateidx = m_QidaoConfig.ID;
        request.subclassidx = m_SeleteQidaoID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv <object>(Net.NetProtocol.CP_SELF_BLESSING, request);
    }

    // 修改选中的祷告
    public void setSleletePrayerID(int aSeleteQidaoID,GameObject go)
    {
        // 设置选中的祷告ID
        m_SeleteQidaoID = aSeleteQidaoID;

        // Moves the marker under the clicked item and centers it there. Turning it off and on
        // again makes Unity rerun its OnDisable and OnEnable handlers.
        SeleteGameObject.transform.parent = go.transform;
        SeleteGameObject.transform.localPosition = new Vector3(0, 0, 0);
        SeleteGameObject.SetActive(false);
        SeleteGameObject.SetActive(true);
    }
}
