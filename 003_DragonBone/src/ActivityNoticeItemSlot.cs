using System;
using UnityEngine;

/// <summary>
/// One row in the activity list. It reports its data index back through m_ClickDele when clicked.
/// </summary>
public class ActivityNoticeItemSlot : MonoBehaviour
{
    public UISprite HighLightSprite;
    public UILabel Title;
    /// <summary>
    /// Set by the list's data-update callback to the data index, not the row's position, because
    /// rows are recycled.
    /// </summary>
    public int m_index;
    /// <summary>
    /// 点击委托接收
    /// </summary>
    public Action<int> m_ClickDele;

    // Use this for initialization
    void Start()
    {
    }
    /// <summary>
    /// 设置标题
    /// </summary>
    /// <param name="str"></param>
    public void SetTitle(string str)
    {
        Title.text = str;
    }
    /// <summary>
    /// 设置高亮
    /// </summary>
    /// <param name="isHighLight"></param>
    public void SetHighLight(bool isHighLight)
    {
        if (isHighLight)
        {
            HighLightSprite.gameObject.SetActive(true);
        }
        else
        {
            HighLightSprite.gameObject.SetActive(false);
        }
    }
    //触发点击事件
    private void OnClick()
    {
        // A click does nothing until the delegate has been assigned.
        if (m_ClickDele != null)
        {
            m_ClickDele(m_index);
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
