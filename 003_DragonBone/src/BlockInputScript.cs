/*
 * Covers the screen with a box collider and an optional dark mask child, so NGUI input aimed at
 * whatever lies behind lands on this object instead. Start builds both, and ShowBlackMask may be
 * called before or after Start.
 */
using UnityEngine;

public class BlockInputScript : MonoBehaviour
{
	public float BoxColliderCenterZ;
    private GameObject m_BlackMashObj;
    
    private bool m_bShowMask = true;
	void Start () 
	{
        BoxCollider boxCollider;
        if (gameObject.GetComponent<BoxCollider>()== null)
        {
            boxCollider = gameObject.AddComponent<BoxCollider>();
        }
        else
        {
            boxCollider = gameObject.GetComponent<BoxCollider>();
        }

        // The box spans five screen widths and heights and is 1 unit deep; on a 1920x1080 screen
        // it is 9600 by 5400.
        Vector3 boxCollderSize = new Vector3(Screen.width*5,Screen.height*5, 0);
        boxCollderSize.z = 1;
        boxCollider.size = boxCollderSize;

        // An unset BoxColliderCenterZ of 0 is treated as 1, so a zero offset cannot be configured.
        float zValue = BoxColliderCenterZ == 0 ? 1 : BoxColliderCenterZ;
        Vector3 boxColliderCenter = new Vector3(0, 0, zValue);
        boxCollider.center = boxColliderCenter;

        AddBlockSprite();
    }

    private void AddBlockSprite()
    {
        GameObject obj = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Effect/BlockInputMask");
        m_BlackMashObj = NGUITools.AddChild(gameObject, obj, true);
        m_BlackMashObj.transform.localPosition = new Vector3(0, 0, 5);
        // Applies any ShowBlackMask call made before Start, since m_bShowMask holds the last
        // requested state.
        m_BlackMashObj.SetActive(m_bShowMask);
    }

    public void ShowBlackMask(bool _IsShow)
    {
        m_bShowMask = _IsShow;
        if (null != m_BlackMashObj)
        {
            m_BlackMashObj.SetActive(_IsShow);
        }
    }

    void OnDestroy()
    {
    }
}
