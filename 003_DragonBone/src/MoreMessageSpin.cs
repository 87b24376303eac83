/*
 * Lazily finds or creates the MoreMsgPanel overlay under the UI root and spins its sprite each
 * frame while active; Show and Hide only toggle the object.
 */
using UnityEngine;

public class MoreMessageSpin : MonoBehaviour
{
    public Transform m_SpriteTrans;

    private float m_fRotSpeed = 10.2f;

    private static MoreMessageSpin m_Ins = null;

    /// <summary>
    /// A newly created panel starts active at 200 below the current UI z value, e.g. current 0
    /// gives z -200; an existing one keeps its position.
    /// </summary>
    public static MoreMessageSpin Ins
    {
        get
        {
            if (null != MoreMessageSpin.m_Ins)
            {
                return MoreMessageSpin.m_Ins;
            }
            string text = "MoreMsgPanel";
            GameObject gameObject = GameObject.Find(text);
            if (null == gameObject)
            {
                GameObject original = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LoadPanel/MoreMsgPanel") as GameObject;
                gameObject = NGUITools.AddChild(Singleton<UIMG>.Ins.GetUIRoot(), original, true);
                gameObject.name = text;
                gameObject.SetActive(true);
                Vector3 localPosition = gameObject.transform.localPosition;
                localPosition.z = Singleton<UIMG>.Ins.GetCurrentUIZValue() - 200f;
                gameObject.transform.localPosition = localPosition;
            }
            MoreMessageSpin.m_Ins = gameObject.GetComponent<MoreMessageSpin>();
            return MoreMessageSpin.m_Ins;
        }
    }

    public void Show()
    {
        base.gameObject.SetActive(true);
    }

    public void Hide()
    {
        base.gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns the sprite 10.2 degrees per frame around negative z; with no sprite assigned it does
    /// nothing.
    /// </summary>
    private void Update()
    {
        if (null == this.m_SpriteTrans)
        {
            return;
        }
        this.m_SpriteTrans.Rotate(new Vector3(0f, 0f, -1f), this.m_fRotSpeed);
    }
}
