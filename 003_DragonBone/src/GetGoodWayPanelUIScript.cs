/*
 * Shows a modal panel listing where an item can be obtained. Create reads how many the player
 * holds, opens the GetGoodsWay prefab and calls Init. Init sets the icon, the quality-colored
 * name, the held-versus-needed count, and one GetWayCellPanelUIScript child per id in the item's
 * ItemJumpID list. Start and OnDestroy post enable and disable events for PanelType.GetGoodsWay.
 */
using System;
using UnityEngine;

public class GetGoodWayPanelUIScript : MonoBehaviour
{
    public UIButton CloseBtn;

    public UITexture IconTexture;

    public UISprite IconBackgroundSprite;

    public UILabel NameLabel;

    public UILabel NumLabel;

    public UIGrid WayGrid;

    public UILabel NoneLabel;

    public UILabel WayLabel;

    private void Start()
    {
        this.LabelTextInit();
        UIEventListener.Get(this.CloseBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseBtnClicked);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.GetGoodsWay, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    private void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.GetGoodsWay, null, EventHandleType.InUpdate);
    }

    private void LabelTextInit()
    {
        this.WayLabel.text = Localization.instance.Get("prefabs_44_01");
    }

    private void OnCloseBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(base.gameObject, UIEffectType.None);
    }

    protected void Init(int aGoodsId, int aGoodsNum, int aNeedNum)
    {
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(aGoodsId);
        TexTexture iconTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemConfig.IconName, itemConfig.IconAtlas, null);
        // A missing icon texture stops Init here, leaving the name, count and source list unset.
        if (iconTexture == null)
        {
            return;
        }
        iconTexture.setUITexture(this.IconTexture);
        // Qualities 2, 3 and 4 pick their slot sprite and wrap the name in NGUI color markup from
        // the Blue, Violet or Orange setting, closed by [-]. Any other quality uses slot_1_1 and a
        // plain name.
        switch (itemConfig.Quality)
        {
            case 2:
                this.IconBackgroundSprite.spriteName = "slot_2_1";
                this.NameLabel.text = string.Concat(new string[]
				{
					"[",
					Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Blue").Value,
					"]",
					Localization.instance.Get(itemConfig.NameKey),
					"[-]"
				});
                break;
            case 3:
                this.IconBackgroundSprite.spriteName = "slot_3_1";
                this.NameLabel.text = string.Concat(new string[]
				{
					"[",
					Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Violet").Value,
					"]",
					Localization.instance.Get(itemConfig.NameKey),
					"[-]"
				});
                break;
            case 4:
                this.IconBackgroundSprite.spriteName = "slot_4_1";
                this.NameLabel.text = string.Concat(new string[]
				{
					"[",
					Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Orange").Value,
					"]",
					Localization.instance.Get(itemConfig.NameKey),
					"[-]"
				});
                break;
            default:
                this.IconBackgroundSprite.spriteName = "slot_1_1";
                this.NameLabel.text = Localization.instance.Get(itemConfig.NameKey);
                break;
        }
        // A need of 0 hides the count. Otherwise it shows the needed count, then the held count in
        // brackets. For example, need 5 with 2 held gives 5(2) in the shortage color, and with 7
        // held gives 5(7) in the other color.
        if (aNeedNum == 0)
        {
            this.NumLabel.text = string.Empty;
        }
        else
        {
            if (aGoodsNum < aNeedNum)
            {
                this.NumLabel.text = aNeedNum.ToString() + "([B22222]" + aGoodsNum.ToString() + "[-])";
            }
            else
            {
                this.NumLabel.text = aNeedNum.ToString() + "([098C2B]" + aGoodsNum.ToString() + "[-])";
            }
        }
        // An ItemJumpID of exactly "210200000" is handled as the no-source case: the label shows
        // that jump row's name and no cells are built. Any other value hides the label.
        if (string.Compare(itemConfig.ItemJumpID, "210200000") == 0)
        {
            ItemJumpConfig noneJumpConfig = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(210200000);
            this.NoneLabel.text = Localization.instance.Get(noneJumpConfig.JumpName);
            return;
        }
        else
        {
            this.NoneLabel.gameObject.SetActive(false);
        }
        // The id list is comma-separated, so "1,2" yields two cells; a cell whose Create returns
        // null is skipped.
        string[] wayIdArray = itemConfig.ItemJumpID.Split(new char[]
		{
			','
		});
        string[] wayIds = wayIdArray;
        for (int i = 0; i < wayIds.Length; i++)
        {
            string wayId = wayIds[i];
            GetWayCellPanelUIScript wayCell = GetWayCellPanelUIScript.Create(TypeFunc.GetIntFromString(wayId.ToString()), this, aGoodsId);
            if (null != wayCell)
            {
                NGUITools.AddChild(this.WayGrid.gameObject, wayCell.gameObject);
            }
        }
    }

    public static void Create(int aGoodsId, int aNeedNum)
    {
        int itemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(aGoodsId, 1);
        // Init is protected, so panels are built only through this method, which supplies the held
        // count itself.
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.GetGoodsWay, false, UIEffectType.PopOut);
        panel.GetComponent<GetGoodWayPanelUIScript>().Init(aGoodsId, itemNum, aNeedNum);
    }
}
