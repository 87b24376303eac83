/*
 * Plays a mask transition around the GameObject it sits on, then reports back through OnCallBack.
 * On start, setData creates a large mask under the 2D UI root, and Trigger slides the mask in.
 * Change then shows or hides the UI depending on b_SwitchIn and slides the mask out. Reset
 * destroys the mask and invokes the callback.
 */
using UnityEngine;

public class MoveEffectSwitchUI : MonoBehaviour
{
    private GameObject m_In;		//UI主体
    private GameObject m_Black;		//遮罩
    public CallBack OnCallBack;		//动画播放完的回调
    public bool b_SwitchIn = true;  //自启动动画配置

    private void Start()
    {
        setData();
        Trigger();
    }
    private void setData()
    {
        //Trigger会添加MoveEffectPlus脚本，调用它的InitData实现动画
        m_In = this.gameObject;
        Object _perfab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Effect/BlackMask") as GameObject;
        GameObject _UIRoot = GameObject.Find("UI Root (2D)");
        // NGUITools.AddChild instantiates the prefab under the UI root. If that root or the prefab
        // cannot be found, the later steps have no valid mask.
        m_Black = NGUITools.AddChild(_UIRoot, _perfab as GameObject);
        // The mask is placed at the origin, with z set 50 below the UI's z.
        m_Black.transform.localPosition = new Vector3(0, 0, m_In.transform.localPosition.z - 50);
        m_Black.transform.localScale = new Vector3(3000,2500,1); //设置一个比较大的范围
    }
    //播放动画一次
    public void Trigger() 
    {
        if (m_In == null || m_Black == null)
        {
            return;
        }
        // Switching in hides the UI under the mask until Change reveals it. Switching out keeps it
        // visible until Change hides it.
        if (b_SwitchIn)
        {
            m_In.SetActive(false);
            m_Black.SetActive(true);
        }
        else
        {
            m_In.SetActive(true);
            m_Black.SetActive(true);
        }
        MoveEffectPlus _Plus = m_Black.AddComponent<MoveEffectPlus>();
        _Plus.m_Style = MoveEffectPlus.Style.In_FromRightButtom;
        _Plus.OnCallBack = this.Change;
    }
    //动画播放结束后，显示UI
    public void Change()
    {
        // If the UI object has been destroyed meanwhile, the slide-out is skipped and cleanup runs
        // at once.
        if (m_In == null) 
        {
            Reset();
            return;
        }
        if (b_SwitchIn)
        {
            m_In.SetActive(true);
        }
        else
        {
            m_In.SetActive(false);
        }
        MoveEffectPlus _Plus = m_Black.AddComponent<MoveEffectPlus>();
        _Plus.m_Style = MoveEffectPlus.Style.Out_FromRightButtom;
        _Plus.OnCallBack = this.Reset;
    }
    //动画播放完毕后，删除内存
    public void Reset()
    {
        GameObject.Destroy(m_Black);    //m_Black增加过脚本，如果不删除，UI关闭后脚本还会执行
        if (OnCallBack != null)
        {
            OnCallBack();
        }
    }
}
