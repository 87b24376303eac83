/*
 * Shows how many of one experience drug (m_configId) the player holds and keeps that count in step
 * as drugs are used. Awake loads the item's icon and quality frame. It also registers
 * OnFreshItemNum to re-read the count from player item data on data updates, and listens for
 * drug-use events; OnDestroy removes that listener. On a use event, the locally held count is
 * checked and reduced, and success or failure is broadcast from the client side.
 */
using UnityEngine;
using ProtoBuf;

/// <summary>
/// 英雄药品栏位表现脚本
/// </summary>
public class ExpDrugItemSlot : DataUpdatePanel
{
    public UILabel _Laber          = null;
    public UISprite _Ssprite        = null;
    public UITexture _itemTexture   = null;
    public int m_configId = 0;
    public UITexture _sptAddTexture = null;

    string _itemTextureName = string.Empty;
    string _itemTextureSheetName = string.Empty;
    /// <summary>
    /// Starts at -1, so the first refresh never counts as a rise from zero and never changes the
    /// selected drug type.
    /// </summary>
    int m_iCurExpDrugNum = -1;

    void Awake()
    {
        SetItemData();
        AddDataUpdateFunc(new OnDataUpdateCallback(OnFreshItemNum), gameObject);
        Singleton<NotificationMG>.Ins.AddListener<int, int>(AllEvent.On_ExpDrug_Num_Change, OnExpDrugNumChange);
    }

    void OnExpDrugNumChange(int iHeroId,int iNum)
    {
        // Ignores zero-amount events and events for a drug type other than the one currently
        // selected.
        if(iNum == 0 || HeroExpLogic.ms_iCurrentSelectExpDrugType != m_configId)
        {
            return;
        }
        
        // For example, holding 5 and using 2 reports success and leaves 3; using 6 reports failure
        // and leaves the count at 5.
        if(m_iCurExpDrugNum >= iNum)//背包中药材足够
        {
            Singleton<NotificationMG>.Ins.Broadcast<int,bool>(AllEvent.On_ExpDrug_Client_Use_Success,iHeroId,true);
            m_iCurExpDrugNum -= iNum;
            SetItemNum(m_iCurExpDrugNum);
        }
        else
        {
            Singleton<NotificationMG>.Ins.Broadcast<int, bool>(AllEvent.On_ExpDrug_Client_Use_Success, iHeroId, false);
        }
    }

    public void OnFreshItemNum()
    {
        int iNewNum = GetExpDrugNum();
        // When a drug goes from none to some, it becomes the selected type, so restocking an empty
        // drug switches use to it.
        if(m_iCurExpDrugNum == 0 && iNewNum > 0)
        {
            HeroExpLogic.ms_iCurrentSelectExpDrugType = m_configId;
        }
        
        m_iCurExpDrugNum = iNewNum;
        SetItemNum(m_iCurExpDrugNum);
    }

    public int GetExpDrugNum()
    {
        int iHasNum = 0;
        ItemData itemData = null;
        // Items missing from the player's item dictionary count as 0.
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(m_configId, out itemData))
        {
            iHasNum = itemData.itemnum;
        }

        return iHasNum;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int, int>(AllEvent.On_ExpDrug_Num_Change, OnExpDrugNumChange);
    }

    void setItemTexture()
    {
        // An empty name hides the icon and skips the repositioning and add-icon setup below.
        if(_itemTextureName == string.Empty)
        {
            _itemTexture.enabled = false;
            return;
        }
        TexTexture item = Singleton<TextureAtlasMG>.Ins.getTextureByName(_itemTextureName, _itemTextureSheetName, null);
        if (null != item)
        {
            item.setUITexture(_itemTexture);
        }

        _itemTexture.transform.localPosition = new Vector3(0,0,-2);
        if( _Laber != null )
        {
            _Laber.transform.localPosition = new Vector3(_Laber.transform.localPosition.x, _Laber.transform.localPosition.y, -7);
        }

        item = Singleton<TextureAtlasMG>.Ins.getTextureByName("jia", "IconAtlas", null);
        if (null != item)
        {
            item.setUITexture(_sptAddTexture);
        }
    }

    void SetItemTextureInfor(string textureName, string sheetName)
    {
        _itemTextureName = textureName;
        _itemTextureSheetName = sheetName;

        setItemTexture();
    }


    void SetSpriteFromQuality(int itemId)
    {
        if (_Ssprite != null)
        {
            int quality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId).Quality;
            // Quality 0 leaves the frame sprite as it is; otherwise, for example, quality 3 gives
            // the sprite "slot_3_1".
            if( quality == 0 )
            {
                return;
            }
            _Ssprite.spriteName = "slot_"+quality + "_1";
        }
    }

    /// <summary>
    /// Unlike SetItemTextureInfor, sets only the icon image, with no empty-name check,
    /// repositioning or add icon.
    /// </summary>
    public void setItemTextureDirectly(string name, string sheet)
    {
        _itemTextureName = name;
        _itemTextureSheetName = sheet;

        TexTexture item = Singleton<TextureAtlasMG>.Ins.getTextureByName(_itemTextureName, _itemTextureSheetName, null);
        if (null != item)
        {
            item.setUITexture(_itemTexture);
        }
    }


    public void SetItemData()
    {
        // A missing config only logs a message, leaving the count, icon and frame unset.
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_configId);
        if (itemConfig == null)
        {
            UnityEngine.Debug.Log("ItemTable is not exeist key " + m_configId);
            return;
        }

        OnFreshItemNum();
        SetItemTextureInfor(itemConfig.IconName, itemConfig.IconAtlas);
        SetSpriteFromQuality(m_configId);
    }

    public void SetItemNum(int num)
    {
        if (_Laber == null)
        {
            DebugEx.Error("_Laber is null", new object[0]);
            return;
        }

        _Laber.text = num.ToString();

        // Resets to the normal look first. A count below 1 then shows the number inside a colour
        // tag, tints the icon and frame black, and shows the add icon.
        _itemTexture.color = Color.white;
        _Ssprite.color = Color.white;
        _sptAddTexture.gameObject.SetActive(false);
        if (num < 1)
        {
            _Laber.text = "[C05D13]" + num.ToString() + "[-]";
            _itemTexture.color = Color.black;
            _Ssprite.color = Color.black;
            _sptAddTexture.gameObject.SetActive(true);
        }
    }
}
