using UnityEngine;

/// <summary>
/// Tuto skip script.
/// </summary>
public class TutoSkipScript : MonoBehaviour {

    /// <summary>
    /// Gets null as its argument. When no callback is set, a click does nothing.
    /// </summary>
    public CallbackDelegate OnClickFunc;        // 点击时候的回调函数，由用户的需要来填写
    public UILabel m_lblBtnText;                // “跳过”文本显示

	// Use this for initialization
	void Start () 
    {
        // 显示文字，不能在Awake里面干活，因为这个时候Localization.instance还没有初始化
        m_lblBtnText.text = Localization.instance.Get("Newbie_jump");
	}

    /// <summary>
    /// 点击事件响应，由按钮封装（UIButtonMessage）
    /// </summary>
    void OnClick()
    {
        if (OnClickFunc != null)
        {
            OnClickFunc(null);
        }
    }
}
