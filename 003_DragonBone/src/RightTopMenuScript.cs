/*
 * Toggles the top-right menu between open and closed. Clicking Menu flips a static flag, swaps the
 * button sprite, and slides the horizontal item strip and its background into or out of view.
 * Because the flag is static, the last state carries over to any new instance, and Start applies
 * it again.
 */
using UnityEngine;
using System.Linq;

public class RightTopMenuScript : MonoBehaviour
{
    /// <summary>
    /// Static so other components can size arrays before this one exists; NewGuideMainScene creates
    /// its horizontal menu array from it.
    /// </summary>
    public static int HorizontalItemCount = 9;
    public static int VerticalItemCount;
    public int itemNum;
    /// <summary>
    /// Number of 110-unit item widths the strip slides by when it closes.
    /// </summary>
    public static int HorizontalItemBgCount = 9;
    public static int VerticalItemBgCount;
    private int ItemIndex;
    private TweenPosition _tweenPosition;

    public GameObject MoveBar;
    public GameObject Menu;
    public GameObject HorizontalMoveContent;
    public GameObject VerticalMoveContent;
    public GameObject HorizontalMenuBg;
    public GameObject VerticalMenuBg;

    /// <summary>
    /// Shared by all instances and kept while the program runs, so a reloaded menu opens in its
    /// last state.
    /// </summary>
    private static bool Opened = true;

    void Start()
    {
        UIEventListener.Get(Menu).onClick = OnMenuBtnClicked;

        ControlMenuPanel(Opened);
    }

    private void OnMenuBtnClicked(GameObject obj)
    {
        // The new state is applied first, then stored.
        ControlMenuPanel(!Opened);
        Opened = !Opened;
    }
    public void ControlMenuBtnClick(bool open)
    { 
        ControlMenuPanel(!Opened);
        Opened = !Opened;
    }
    void ControlMenuPanel(bool open)
    {
        

        // "N_I" is the sprite for the open state and "N_I_04" for the closed one. MarkAsChanged
        // makes NGUI redraw the sprite with the new name.
        if (open)
        {
            //  图片切换  
            UISprite sprite = Menu.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
            sprite.spriteName = "N_I";
            sprite.MarkAsChanged();
        }
        else
        {
           //  图片切换  
            UISprite sprite = Menu.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
            sprite.spriteName = "N_I_04";
            sprite.MarkAsChanged();
        }
        ControlHorizontalMenuPanel(open);
    }

    void ControlHorizontalMenuPanel(bool open)
    {
        Vector3 HorizontalMenuBgPos;
        Vector3 HorizontalContentPos;
        if (!open)
        {
            // When closed, the strip slides right by 110 units per item (9 × 110 = 990) and the
            // background drops to y -120. When open, the strip returns to the origin and the
            // background to y -22.
            HorizontalContentPos = new Vector3(HorizontalItemBgCount * 110, 0, 0);
            HorizontalMenuBgPos = new Vector3(0, -120, 0);
        }
        else
        {
            HorizontalContentPos = new Vector3(0, 0, 0);
            HorizontalMenuBgPos = new Vector3(0, -22, 0);
        }
        // The strip's collider is on only while the 0.2 s tween runs; ControlHorizontalFinished
        // switches it off again.
        HorizontalMoveContent.GetComponent<BoxCollider>().enabled = true;
        // onFinished fires when the strip's tween ends; the background tween runs alongside it
        // with no callback.
        TweenPosition.Begin(HorizontalMoveContent, 0.2f, HorizontalContentPos).onFinished = ControlHorizontalFinished;
        TweenPosition.Begin(HorizontalMenuBg, 0.2f, HorizontalMenuBgPos);
    }

    void ControlHorizontalFinished(UITweener tween)
    {
        HorizontalMoveContent.GetComponent<BoxCollider>().enabled = false;
    }

    void ControlVerticalMenuPanel(bool open)
    {
        Vector3 VerticalMenuBgPos;
        Vector3 VerticalContentPos;
        if (!open)
        {
            VerticalContentPos = new Vector3(0, -VerticalItemBgCount * 110, 0);
            VerticalMenuBgPos = new Vector3(70, 0, 0);
        }
        else
        {
            VerticalContentPos = new Vector3(0, 0, 0);
            VerticalMenuBgPos = new Vector3(0, 0, 0);
        }
        TweenPosition.Begin(VerticalMoveContent, 0.2f, VerticalContentPos);
        TweenPosition.Begin(VerticalMenuBg, 0.2f, VerticalMenuBgPos);
    }
    
    private void OnItemClicked(GameObject obj)
    {
        ItemIndex = int.Parse(obj.name);

        switch (ItemIndex)
        {
            case 0:
                {

                }
                break;
            case 1:
                {
                  
                }
                break;
            case 2:
                {
                }
                break;
            case 3:
                {
                }
                break;
            case 4:
                {
                }
                break;
            case 5:
                {
                }
                break;
            case 6:
                {
                }
                break;
            default:
                {
                }
                break;
        }
    }


    void addTweenPositionScript()
    {
        _tweenPosition = MoveBar.GetComponent<TweenPosition>();
        _tweenPosition.duration =0.2f;
        _tweenPosition.enabled = false;
    }

    void resetTweenPositionAnimation(Vector3 from, Vector3 to)
    {
        _tweenPosition.to = to;
        _tweenPosition.from = MoveBar.transform.localPosition;
        _tweenPosition.Reset();
        _tweenPosition.Play(true);
    }

    void OnFinish(UITweener tween)
    {
        Destroy(this.gameObject);
    }

    void Update()
    {
       
    }

}
