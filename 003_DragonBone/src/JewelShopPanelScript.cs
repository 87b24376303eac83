/*
 * Hosts the gem shop screen: Start wires the back button, switches the UI system state and puts
 * the bag panel in the right area. The left area swaps in the synthesis or mounting panel, loaded
 * from an asset bundle and later found and destroyed by clone name.
 */
using UnityEngine;

public class JewelShopPanelScript : MonoBehaviour {

    public GameObject BackBtn;

    public GameObject LeftArea;

    public GameObject RightArea;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
		
		Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.GEMSystem);

        // Bag panel instances live under RightArea.
        var bagPanelPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/Bagpanel1");
        NGUITools.AddChild(RightArea, bagPanelPrefab, true);
	}
	
    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    private void OnJewelSynthesisActive(bool bIsActive)
    {
        if (bIsActive)
        {
            var jewelSynthesisPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/JewelSynthisis") as GameObject;
            NGUITools.AddChild(LeftArea, jewelSynthesisPrefab, true);
        }
        else
        {
            // Before destroying the synthesis panel, ReturnSlots is called on it.
            var jewelSynthesis = GameObject.Find("JewelSynthisis(Clone)");
            if (jewelSynthesis != null)
            {
                jewelSynthesis.GetComponent<JewelSynthesisLogic>().ReturnSlots();
                Destroy(GameObject.Find("JewelSynthisis(Clone)"));
            }
        }
    }

    private void OnJewelMountingActive(bool bIsActive)
    {
        if (bIsActive)
        {
            var jewelMountingPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/JewelMounting") as GameObject;
            NGUITools.AddChild(LeftArea, jewelMountingPrefab, true);
        }
        else
        {
            // Found by its instantiated clone name, so only one active instance is expected.
            var jewelMounting = GameObject.Find("JewelMounting(Clone)");
            if (jewelMounting != null)
            {
                Destroy(GameObject.Find("JewelMounting(Clone)"));
            }
        }
    }
}
