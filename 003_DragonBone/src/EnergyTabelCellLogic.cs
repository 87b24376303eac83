/*
 * Drives one shortcut cell of the energy menu. setItemJumpID stores the jump target and owning
 * menu, and a null menu relabels and disables the button. A click destroys the owning menu first,
 * then jumps by the stored config ID.
 */
using UnityEngine;

public class EnergyTabelCellLogic : MonoBehaviour
{
    public UIButton GotoBtn;
    [HideInInspector]
    public EnergyMenuPanelLogic m_EnergyMenu;
    private int  m_ItemJumpID;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
             
        UIEventListener.Get(GotoBtn.gameObject).onClick = OnGotoBtnClicked;
    }
    void OnDestroy()
    {
      
    }

    void OnGotoBtnClicked(GameObject obj)
    {
        Destroy(m_EnergyMenu.transform.gameObject);
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(m_ItemJumpID);
    }

    public void setItemJumpID(int aItemJumpID, EnergyMenuPanelLogic aEnergyMenu)
    {
        m_ItemJumpID = aItemJumpID;
        m_EnergyMenu = aEnergyMenu;
        if (m_EnergyMenu == null) { GotoBtn.transform.Find("Label").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_28_01"); GotoBtn.isEnabled = false; }
    }

  
}
