/*
 * Runs a mask transition between two UI objects as soon as it starts. Trigger hides m_In, shows
 * m_OUt and the mask, and slides the mask in. When that finishes, Change swaps the two UI objects
 * and slides the mask out. Reset then hides the mask and recenters it.
 */
using UnityEngine;

public class MoveEffectChangeUI : MonoBehaviour {

    public GameObject m_In;
    public GameObject m_OUt;
    public GameObject m_Black;

    void Start()
    {
        Trigger();
    }

    void BlackMask()
    {
        // Looks for an object named BlackMask and instantiates the prefab only when none is found,
        // so at most one is created through here.
        GameObject _BlackMask = GameObject.Find("BlackMask");
        if (null == _BlackMask)
        {
            Object _perfab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Effect/BlackMask") as GameObject;
            _BlackMask = GameObject.Instantiate(_perfab) as GameObject;
            _BlackMask.name = "BlackMask";
        }
    }

    public void Trigger()
    {
        if (m_In == null || m_OUt == null || m_Black == null)
        {
            return;
        }

        m_In.SetActive(false);
        m_OUt.SetActive(true);
        m_Black.SetActive(true);

        // The callback runs inside the component's Stop just before it destroys itself. A fresh
        // component is added for each phase.
        MoveEffectPlus _Plus = m_Black.AddComponent<MoveEffectPlus>();
        _Plus.m_Style = MoveEffectPlus.Style.In_FromRightButtom;
        _Plus.OnCallBack = this.Change;
    }
    public void Change()
    {
        m_In.SetActive(true);
        m_OUt.SetActive(false);

        MoveEffectPlus _Plus = m_Black.AddComponent<MoveEffectPlus>();
        _Plus.m_Style = MoveEffectPlus.Style.Out_FromRightButtom;
        _Plus.OnCallBack = this.Reset;
    }
    public void Reset()
    {
        m_Black.SetActive(false);
        m_Black.transform.localPosition = new Vector3(0,0,0);
    }
}
