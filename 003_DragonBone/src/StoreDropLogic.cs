/*
 * Drop handler that returns early for objects not tagged "Slot" and does nothing else.
 */
using UnityEngine;

public class StoreDropLogic : MonoBehaviour
{
    void Start()
    {
        
    }

    public virtual void OnDrop(GameObject drag)
    {
        if (drag.tag != "Slot")
        {
            return;
        }
    }

    void Update()
    {
    }
}
