/*
 * Represents one way-to-obtain entry inside the item source panel. Create loads the cell prefab
 * and fills its fields from an ItemJump row. Clicking the button first checks the corps-level
 * unlock and, for level jumps, whether the target level is locked. It then may preset a store
 * purchase and jumps through PanelJumpMG.
 */
using UnityEngine;

public class GetWayCellPanelUIScript : MonoBehaviour
{
    public UIButton WayBtn;
    public UITexture IconTexture;
    public UILabel NameLable;

    [HideInInspector]
    public GetGoodWayPanelUIScript m_GetGoodsWay;

    [HideInInspector]
    public int m_GotoId;

    [HideInInspector]
    public int m_ItemId;

    [HideInInspector]
    public int m_UnlockLevel;

    [HideInInspector]
    public int m_RelateSystemID;

    
	private void Start()
	{
        UIEventListener.Get(this.WayBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnWayBtnClicked);
	}
	
	
	
    private void OnWayBtnClicked(GameObject obj)
    {
        // Below the unlock level, the related system id is cast to MaimSceneMenuType and
        // GetSystemIfOpen is called with true instead of jumping.
        if (this.m_UnlockLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            Singleton<SystemMG>.Ins.GetSystemIfOpen((MaimSceneMenuType)this.m_RelateSystemID, true);
            return;
        }
        JumpInterfaceConfig jumpInterfaceConfig = Singleton<ConfigMG>.Ins.m_JumpInterfaceTable.GetConfigByKey(this.m_GotoId);
        // For JumpSystem 1 with a positive Parameter2, that value indexes levelInfos; a locked
        // level shows an alert and stops the jump.
        if (jumpInterfaceConfig.JumpSystem == 1 && 0 < jumpInterfaceConfig.Parameter2)
        {
            if (Singleton<DataCenter>.Ins.m_LevelData.levelInfos[jumpInterfaceConfig.Parameter2].isLocked)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100111), null);
                return;
            }
        }
        // Items with a positive ShopId get the store box primed with this item and a count of 999
        // before the jump.
        if (Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this.m_ItemId).ShopId > 0)
        {
            BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(this.m_ItemId, 999);
        }
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(this.m_GotoId, null);
    }

    protected bool Init(int aWayId, GetGoodWayPanelUIScript aGetGoodsWay, int aItemId)
    {
        ItemJumpConfig jumpConfig = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(aWayId);
        // A missing jump row or icon logs an error and returns false. Create then returns null and
        // the panel skips this cell.
        if (jumpConfig == null)
        {
            DebugEx.Error("itemJumpConfig ID is null", new object[0]);
            return false;
        }
        TexTexture iconTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(jumpConfig.IconName, jumpConfig.IconAtlas, null);
        if (iconTexture == null)
        {
            DebugEx.Error("itemJumpConfig IconName or IconAtlas is error", new object[0]);
            return false;
        }
        iconTexture.setUITexture(this.IconTexture);
        this.m_GetGoodsWay = aGetGoodsWay;
        this.m_GotoId = jumpConfig.JumpInterfaceID;
        this.m_ItemId = aItemId;
        this.m_UnlockLevel = jumpConfig.UnlockLevel;
        this.m_RelateSystemID = jumpConfig.RelateSystemID;
        this.NameLable.text = Localization.instance.Get(jumpConfig.JumpName);
        return true;
    }

    public static GetWayCellPanelUIScript Create(int aWayId, GetGoodWayPanelUIScript aGetGoodsWay, int aItemId)
    {
        GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/GetGoodsWay/GetGoodsWayCellPanel") as GameObject;
        if (prefab == null)
        {
            DebugEx.Error("prefab load failed", new object[0]);
            return null;
        }
        // Init runs on the component of the loaded prefab asset; the caller then passes that
        // object to NGUITools.AddChild.
        GetWayCellPanelUIScript cell = prefab.GetComponent<GetWayCellPanelUIScript>();
        if (!cell.Init(aWayId, aGetGoodsWay, aItemId))
        {
            return null;
        }
        return cell;
    }
}
