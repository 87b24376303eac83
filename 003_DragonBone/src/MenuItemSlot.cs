/*
 * Adds extras to a main-scene menu button. On Awake it finds the notice badge, attaches a grey
 * lock overlay built from a loaded prefab, sets the slot icon and starts unlocked with the badge
 * hidden. Other code then toggles the lock with SetIfOpened, shows a count with SetNotice, and
 * adds or removes a single effect child. SetIfOpened needs the overlay, which Awake creates before
 * calling SetItemData.
 */
using UnityEngine;

public class MenuItemSlot : MonoBehaviour
{
    private UITexture _Icon;
    private UILabel _NoticeNum;
    private GameObject Notice;
    private GameObject UiEffect;
    private GameObject menuLock;

    public GameObject btnSet;

    void Awake()
    {
        findResources();
        Notice.SetActive(false);
        SetItemData();
    }

    void Start()
    {
        // The settings button is optional; without it no click handler is wired.
        if (btnSet != null)
            UIEventListener.Get(btnSet).onClick = onClickSetting;
    }

    void onClickSetting(GameObject obj)
    {
        DebugEx.Info("点击了设置!");
        GlobalMG.Ins.m_MainScene.OnMenuItem_Settting_Clicked();
    }

    void findResources()
    {
        Notice = transform.FindChild("Notice").gameObject;
        _Icon = Notice.transform.FindChild("Texture").GetComponent<UITexture>();
        _NoticeNum = Notice.transform.FindChild("Label").GetComponent<UILabel>();
        // These positions are fixed in code, replacing whatever the prefab had for the badge and
        // its count.
        _NoticeNum.transform.localPosition = new Vector3(0, -3, -12);
        Notice.transform.localPosition = new Vector3(-23, 22, 0);

        GameObject lockPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MainScenePanel/MenuLock");
        menuLock = NGUITools.AddChild(gameObject, lockPrefab, true);

        string bgSpriteName = transform.FindChild("Background").GetComponent<UISprite>().spriteName;
        // The grey overlay takes the button's background sprite name with "_gary" added, so
        // "btn_bag" becomes "btn_bag_gary", and is then resized to that sprite's pixel size.
        menuLock.transform.FindChild("MenuGrey").GetComponent<UISprite>().spriteName = bgSpriteName + "_gary";
        menuLock.transform.FindChild("MenuGrey").GetComponent<UISprite>().MakePixelPerfect();
    }

    public void SetItemData()
    {
        TexTexture iconTexture = TextureAtlasMG.Ins.getTextureByName("slot_6_1", "IconAtlas");
        if (iconTexture != null)
            iconTexture.setUITexture(_Icon);

        SetIfOpened(true);
    }

    public void SetIfOpened(bool open)
    {
        menuLock.SetActive(!open);
    }

    public void SetNotice(int num)
    {
        // Zero or a negative count hides the badge; any positive count shows it with the number.
        if (num <= 0)
        {
            Notice.SetActive(false);
        }
        else
        {
            Notice.SetActive(true);
            _NoticeNum.text = num.ToString();
        }
    }

    public void AddUiEffect()
    {
        GameObject effectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/ui_tx");
        // The effect is created only once. Later calls reuse the existing child and only reapply
        // its layer and position. If the prefab does not load and no effect exists yet, the method
        // returns with nothing done.
        if (effectPrefab != null && UiEffect == null)
            UiEffect = NGUITools.AddChild(gameObject, effectPrefab, true);
        if (UiEffect == null)
            return;

        RoleHeadIamgeAnimation.SetLayer(UiEffect);
        UiEffect.transform.localPosition = new Vector3(0, 0, 1);
    }

    public void DeleteUiEffect()
    {
        if (UiEffect != null)
            Destroy(UiEffect);
    }

    void Update()
    {

    }
}
