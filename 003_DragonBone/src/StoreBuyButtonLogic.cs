/*
 * Forwards a buy-button click to its store slot, searching parent objects for one if unset;
 * without a slot the click is ignored.
 */
using UnityEngine;
using Cmd;

public class StoreBuyButtonLogic : MonoBehaviour
{
    public StoreItemSolt m_StoreItemSlot;
    void Start()
    {
    }
    

    public virtual void OnClick()
    {
        if(null == m_StoreItemSlot)
        {
            m_StoreItemSlot =  NGUITools.FindInParents<StoreItemSolt>(gameObject);
        }
        if (m_StoreItemSlot != null)
        {
            m_StoreItemSlot.OnClickBuyItem();
        }
    }

    void Update()
    {

    }
}
