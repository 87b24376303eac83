/*
 * Lets the user drag this slot's child texture. On press it records the texture's start position,
 * broadcasts USER_DRAG_GEAR with `typeGear` and true, and sends OnSlotShine true to this object.
 * Dragging moves the texture by the pointer delta. On release it broadcasts false and checks the
 * collider under the pointer, and the texture springs back unless that collider has an
 * EquipSlotScript with the same TypeGear.
 */
using UnityEngine;



public class ItemSlotDragObject : MonoBehaviour
{
    private bool isDraged = false;

    private GameObject _itemToDrag;
    public int typeGear;
    private Vector3 _originPos;
    private SpringPosition _sp;

    void OnPress(bool isClicked)
    {
        //如果没有图标，就返回
        if (_itemToDrag == null)
        {
            // `_itemToDrag` stays null when Start found no UITexture child, and then presses are
            // ignored.
            return;
        }
        if (isClicked)
        {
            startDrag();
        }
        else
        {
            finishDrag();
        }
    }

    void returnItemToOrigin()
    {
        _sp = _itemToDrag.AddComponent<SpringPosition>();
        _sp.target = _originPos;
        _sp.strength = 15;
        _sp.ignoreTimeScale = true;
        _sp.onFinished = OnReturnToOrigin;
    }

    void finishDrag()
    {
        Singleton<NotificationMG>.Ins.Broadcast("USER_DRAG_GEAR", typeGear, false);

        Collider coll = UICamera.lastHit.collider;

        if (coll != null)
        {
            GameObject obj = coll.gameObject;
            EquipSlotScript pComponent = obj.GetComponent<EquipSlotScript>();
            
            if (pComponent == null)
            {
                returnItemToOrigin();
            }
            else
            {
                // On a matching slot the texture is left where it was dropped.
                if (pComponent.TypeGear == typeGear)
                {
                }
                else//如果位置不一样，回到之前的原始位置
                {
                    isDraged = false;
                    returnItemToOrigin();
                }
            }
        }
        else
        {
             returnItemToOrigin();
        }
        SendMessage("OnSlotShine", false);
    }


    void OnReturnToOrigin(SpringPosition sp)
    {
        // The spring component is removed when it finishes, so each return adds a fresh one.
        Destroy(_sp);
    }

    void startDrag()
    {
        //弹起信号
        isDraged = true;
        SendMessage("OnSlotShine", true);
        _originPos = _itemToDrag.transform.localPosition;

        Singleton<NotificationMG>.Ins.Broadcast("USER_DRAG_GEAR", typeGear, true);

    }

    void OnDrag(Vector2 pos)
    {
        if (isDraged)
        {
            // The raw pointer delta is added to the local position with no scaling.
            _itemToDrag.transform.localPosition += new Vector3(pos.x, pos.y, 0);
        }
    }

    // Use this for initialization
    void Start()
    {
        UITexture tex = GetComponentInChildren<UITexture>();
        if (tex != null)
        {
            _itemToDrag = tex.gameObject;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
