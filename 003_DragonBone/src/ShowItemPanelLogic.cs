/*
 * Bag-full notice panel: Start sets the bag label, and a click on the panel hides it.
 */
using UnityEngine;

public class ShowItemPanelLogic : MonoBehaviour {

	public BagUiScript BagUI ;
    private void Start()
    {
        SetBagLabel();
    }
	
	//背包满提示界面调用
	private void SetBagLabel()
	{
		BagUI.ChangeBagLaber(4);
	}

    private void OnClick()
    {
        UiFactory.Ins.UnshowUI(gameObject);
    }
}
