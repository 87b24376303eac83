/*
 * Displays one reward item slot. setIconState sets the id, icon, count, name and a quality-based
 * background from an ItemConfig. OnClick opens an item info popup at the slot's position and
 * highlights the slot until a click outside the popup clears it. The name label stays hidden until
 * showName is called.
 */
using UnityEngine;

public class itemLogic : MonoBehaviour
{
    public UITexture ItemIcon;
    public UILabel ItemNums;             // 数量
    public UILabel ItemName;

    private BoxCollider box;
    private int id = 0;
    private UISprite backGround;//背景



    void Awake()
    {
        GameObject _backGroundObj = this.transform.FindChild("BackGround").gameObject;
        if (_backGroundObj != null)
            backGround = _backGroundObj.GetComponent<UISprite>();

        ItemName.gameObject.SetActive(false);
    }

    void Start()
    {
       
    }

    public int getId()
    {
        return id;
    }

    public int ID
    {
        get { return id; }
        set { id = value; }
    }

    public void showName()
    {
        ItemName.gameObject.SetActive(true);
    }

    public void setIconState(ItemConfig _config, int nums)
    {
        if (_config == null)
        {
            // A null config leaves the previous id and display as they were.
            return;
        }

        this.id = _config.ID;
        TexTexture _atlas = Singleton<TextureAtlasMG>.Ins.getTextureByName(_config.IconName, _config.IconAtlas);
        if (_atlas != null)
        {
            _atlas.setUITexture(ItemIcon);
        }
       
        ItemNums.text = nums.ToString();
        ItemName.text = Localization.instance.Get(_config.NameKey);

        // 设置背景
        SetSpriteFromQuality(this.id);
    }

    //设置背景，需根据物品的品质决定
    private void SetSpriteFromQuality(int itemId)
    {
        if (backGround != null)
        {
            int quatity = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId).Quality;
            if (quatity == 0)  // 品质本来就是1,2,3,4,5 不可能为0，如果从表中取出来为0，则是取出来的数据有问题。
                return;

            // Example: quality 3 selects the sprite "slot_3_1"; MakePixelPerfect then resizes it
            // to the sprite's native size.
            backGround.spriteName = "slot_" + quatity + "_1";
            backGround.MakePixelPerfect();
        }
    }

    public virtual void OnClick()
    {
        // An id of 0 means no item has been set, so clicks are ignored.
        if (this.id == 0)
        {
            return;
        }

        {
            // Asks components on this object to show the highlight; CloseSlotShine sends false
            // when the popup is closed by an outside click.
            SendMessage("OnSlotShine", true);

            GameObject Uiobject = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);

            Uiobject.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;

            ItemStaticInfoScript _info = Uiobject.GetComponent<ItemStaticInfoScript>();
            //需要传入位置信息
            Uiobject.GetComponent<ItemStaticInfoScript>().SetItemInfo(this.id, 1, null, null, string.Empty, string.Empty);
            // Places the popup at this slot's local position.
            _info.SetPosition(this.transform.localPosition);
        }
    }

    //取消物品Icon闪光框
    void CloseSlotShine()
    {
        SendMessage("OnSlotShine", false);
    }
}
