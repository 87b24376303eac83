/*
 * Adventure panel that closes on its back button and shows or hides EmployNode depending on which
 * of two checkboxes is checked.
 */
using UnityEngine;

/// <summary>
/// 冒险模式面板
/// 生成日期：2014-05-22 09:48:40
/// </summary>
public class AdventureLogic : MonoBehaviour 
{
    /// <summary>
    /// 返回键
    /// </summary>
    public GameObject BackBtn;

    public UICheckbox checkBox1;
    public UICheckbox checkBox2;

    public GameObject EmployNode;


    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

    }

    /// <summary>
    /// Deactivation is ignored; if both boxes are checked, the second wins because its check runs
    /// last.
    /// </summary>
    void OnActivate(bool bCheck) 
    {
        if (!bCheck) return;
        if (checkBox1.isChecked)
        {
            EmployNode.SetActive(true);
        }
        if (checkBox2.isChecked)
        {
            EmployNode.SetActive(false);
        }
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
    }

    void Update()
    {

    }
}
