/*
 * Shows a menu of shortcuts to other screens. The entries come from a slash-separated config value
 * of jump IDs, and the nth entry is bound to the existing child named Quest plus n under
 * ScrollList. Each cell gets its jump target and this panel, or -1 and null when the player's
 * corps level is below the jump's unlock level.
 */
using System;
using UnityEngine;

public class EnergyMenuPanelLogic : MonoBehaviour
{
    public GameObject CloseBtn;
    public GameObject ScrollList;

	public UILabel m_tipsText;
	public UILabel m_tipsTitle;
	public UILabel m_ButtonText;
	public UILabel m_ButtonText2;
	public UILabel m_ButtonText3;
	public UILabel m_stealText;
	public UILabel m_giftText;

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
        UpdateScroll();
		setPanelLabel();
    }
	void setPanelLabel(){
		m_tipsText.text = Localization.instance.Get("prefabs_27_01");
		m_tipsTitle.text = Localization.instance.Get("prefabs_27_02");
		m_ButtonText.text = Localization.instance.Get("prefabs_27_03");
		// All three button labels share one localization key.
		m_ButtonText2.text = Localization.instance.Get("prefabs_27_03");
		m_ButtonText3.text = Localization.instance.Get("prefabs_27_03");
		m_stealText.text = Localization.instance.Get("prefabs_27_07");
		m_giftText.text = Localization.instance.Get("prefabs_27_05");
	}
    void OnCloseBtnClicked(GameObject obj)
    {
        Destroy(transform.gameObject);
    }

    void UpdateScroll()
    {
        
        // E.g. a value of 3/7/9 fills Quest1, Quest2 and Quest3 with jump IDs 3, 7 and 9.
        string[] data = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EnetgyMenu").Value.Split('/');   
        int index = 0;

        foreach (string _data in data)
        {
            index++;
            UpdateScrollCell(_data, "Quest" + index.ToString());
        }


    }


    void UpdateScrollCell(String aJumpID, String name)
    {
        ItemJumpConfig JumpBase = Singleton<ConfigMG>.Ins.m_ItemJumpTable.GetConfigByKey(TypeFunc.GetIntFromString(aJumpID));
        
        // Cells are matched by child name, not created, so the prefab must already hold one child
        // per config entry.
        EnergyTabelCellLogic EnergyTabelCell = ScrollList.transform.Find(name).gameObject.GetComponent<EnergyTabelCellLogic>() ;

        if (EnergyTabelCell == null) { return; }

        if (JumpBase.UnlockLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel) { EnergyTabelCell.setItemJumpID(-1, null); }//禁用按钮
        else { EnergyTabelCell.setItemJumpID(JumpBase.JumpInterfaceID, this); }


             
    }

}
