/*
 * Hosts the workshop screen. Start wires the back button and instantiates the bag panel prefab
 * under RightArea, and the back button hides this panel with a switch-out effect.
 */
using UnityEngine;

public class EquipWorkshopPanel : MonoBehaviour
{

    public GameObject BackBtn;
    public GameObject WorkshopGO;
    public GameObject LeftArea;
    public GameObject RightArea;

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        // The bag panel is loaded synchronously through InputOutputMG and added as a child of
        // RightArea.
        GameObject panel2 = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/Bagpanel1");

        NGUITools.AddChild(RightArea, panel2);
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
    }


    private void OnEquipForgeActive(bool bIsActive)
    {
        if (bIsActive)
        {
            GameObject forgeSubPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab
                ("Prefab/UI/MarketPanel/EquipForgeSubPanel") as GameObject;
            NGUITools.AddChild(WorkshopGO, forgeSubPanel);
        }
        else
        {
            // Finds the instance by the "(Clone)" suffix that Unity gives to instantiated objects;
            // nothing happens when no such object exists.
            GameObject deactiveSubPanel = GameObject.Find("EquipForgeSubPanel(Clone)");
            if (deactiveSubPanel == null)
            {
                return;
            }
            Destroy(deactiveSubPanel);
        }
    }

    private void OnEquipBreakdownActive(bool bIsActive)
    {
        if (bIsActive)
        {
            GameObject breakDownSubpanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab
                ("Prefab/UI/MarketPanel/EquipBreakDownSubPanel") as GameObject;
            NGUITools.AddChild(WorkshopGO, breakDownSubpanel);
        }
        else
        {
            GameObject deactiveSubPanel = GameObject.Find("EquipBreakDownSubPanel(Clone)");
            if (deactiveSubPanel == null)
            {
                return;
            }
            Destroy(deactiveSubPanel);
        }
    }

    private void OnEquipStrengthenActive(bool bIsActive)
    {
        if (bIsActive)
        {
            // Clears the blacksmith inlay flag before the strengthen sub-panel is loaded under
            // LeftArea.
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            GameObject strenSubPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab
                ("Prefab/UI/MarketPanel/EquipStrengthenSubPanel") as GameObject;
            NGUITools.AddChild(LeftArea, strenSubPanel);
        }
        else
        {
            GameObject deactiveSubPanel = GameObject.Find("EquipStrengthenSubPanel(Clone)");
            if (deactiveSubPanel == null)
            {
                return;
            }
            Destroy(deactiveSubPanel);
        }
    }
}
