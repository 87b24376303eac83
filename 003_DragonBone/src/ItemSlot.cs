/*
 * A draggable slot that shows an icon. On Start it picks an icon name from its object name, builds
 * a sibling "EquipmentTexture" object with a UITexture, and adds a UIDragObject that drags that
 * texture instead of the slot. A TweenPosition slides the texture back to the slot when the press
 * ends. Dropping another "Slot"-tagged ItemSlot on this one swaps icon name and sheet between the
 * two and redraws both.
 */
using UnityEngine;

public class ItemSlot : MonoBehaviour
{
    private GameObject   _itemTextureGO = null;
    private UITexture     _itemTexture = null;
    private UIDragObject _uiDragObject = null;
    private TweenPosition _tweenPosition = null;

    private string _itemTextureName = string.Empty;
    private string _itemTextureSheetName = string.Empty;


    public virtual void Start()
    {
        // Only EquipmentSlot1 to EquipmentSlot8 get an icon; any other name keeps empty strings,
        // so setItemTexture hides the texture.
        if (name == "EquipmentSlot1")
        {
            _itemTextureName = "icon_7";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot2")
        {
            _itemTextureName = "icon_8";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot3")
        {
            _itemTextureName = "icon_8";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot4")
        {
            _itemTextureName = "icon_7";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot5")
        {
            _itemTextureName = "icon_9";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot6")
        {
            _itemTextureName = "icon_7";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot7")
        {
            _itemTextureName = "icon_9";
            _itemTextureSheetName = "ItemIcon";
        }
        if (name == "EquipmentSlot8")
        {
            _itemTextureName = "icon_9";
            _itemTextureSheetName = "ItemIcon";
        }



        // The texture object must exist before the drag target, the texture and the tween can be
        // set up.
        createItemTextureGO();
        addUIDragObjectScript();
        setItemTexture();

        addTweenPositionScript();

    }

    public virtual void Update()
    {

    }

    public virtual void OnDrop(GameObject drag)
    {
        // Drags from objects without the "Slot" tag are ignored; a tagged object is expected to
        // carry an ItemSlot.
        if(drag.tag != "Slot")
        {
            return;
        }

        // Saved because the out call below overwrites this slot's values.
        string tempItemTextureName       = _itemTextureName;
        string tempItemTextureSheetName  = _itemTextureSheetName;

        drag.GetComponent<ItemSlot>().GetItemTextureInfor (out _itemTextureName, out _itemTextureSheetName);

        // Example: this slot shows icon_7 and the dragged slot icon_9; afterwards this one shows
        // icon_9 and the dragged one icon_7, redrawn by SetItemTextureInfor.
        drag.GetComponent<ItemSlot>().SetItemTextureInfor ( tempItemTextureName, tempItemTextureSheetName );

        setItemTexture();
    }

    public virtual void OnPress(bool pressed)
    {
        if (pressed)
        {


        }else
        {
            resetTweenPositionAnimation();
        }
    }

    private void setItemTexture()
    {
        // An empty name hides the texture and does not touch the atlas.
        if(_itemTextureName == string.Empty)
        {
            _itemTexture.enabled = false;
            return;
        }
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName ( _itemTextureName, _itemTextureSheetName );
        // If the atlas has no such texture, the previous image stays but is still moved and
        // enabled.
        if ( texture != null )
        {
            texture.setUITexture ( _itemTexture );
        }
        // The texture snaps to the slot's x and y and keeps its own z.
        _itemTexture.transform.localPosition = new Vector3 ( transform.localPosition.x, transform.localPosition.y, _itemTexture.transform.localPosition.z );
        _itemTexture.enabled = true;
    }

    private void addUIDragObjectScript()
    {
        _uiDragObject = gameObject.AddComponent<UIDragObject> ();
        _uiDragObject.target = _itemTextureGO.transform;
        _uiDragObject.dragEffect = UIDragObject.DragEffect.None;
    }

    private void createItemTextureGO()
    {
        _itemTextureGO = new GameObject ("EquipmentTexture");
        _itemTexture = _itemTextureGO.AddComponent<UITexture>();

        // Placed under the slot's parent, so the slot's and texture's local positions share the
        // same space; z is offset by 5.
        _itemTextureGO.transform.parent = transform.parent;
        _itemTextureGO.layer = 8;
        _itemTextureGO.transform.localPosition = new Vector3 ( transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - 5 );

        _itemTextureGO.transform.localScale = new Vector3 ( 1, 1, 1 );

    }

    private void addTweenPositionScript()
    {
        _tweenPosition = _itemTextureGO.AddComponent<TweenPosition>();
        // The slide takes 0.2 seconds and stays off until a press is released.
        _tweenPosition.duration = 0.2f;
        _tweenPosition.enabled = false;
    }
    private void resetTweenPositionAnimation()
    {

        // Goes from wherever the drag left the texture back to the slot's x and y, keeping the
        // texture's z; Reset restarts it before Play runs forward.
        _tweenPosition.to = new Vector3 ( transform.localPosition.x, transform.localPosition.y, _itemTextureGO.transform.localPosition.z );
        _tweenPosition.from = _itemTexture.transform.localPosition;
        _tweenPosition.Reset ();
        _tweenPosition.Play ( true );
    }

    public virtual void GetItemTextureInfor(out string textureName, out string sheetName)
    {
        textureName = _itemTextureName ;
        sheetName = _itemTextureSheetName ;
    }

    public virtual void SetItemTextureInfor(string textureName, string sheetName)
    {
        _itemTextureName = textureName;
        _itemTextureSheetName = sheetName;
        setItemTexture ();
    }

    public virtual void DisableItemTexture()
    {
        _itemTexture.enabled = false;
    }
}
