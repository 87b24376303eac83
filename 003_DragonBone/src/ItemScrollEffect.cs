/*
 * Slides this object in with a spring. Start adds up the child sprite heights, lifts the object by
 * that total, and adds a SpringPosition with strength 15 that ignores time scale. `close` adds
 * another spring aimed at that height and hides `Parent` through UiFactory.
 */
using UnityEngine;
public class ItemScrollEffect : MonoBehaviour
{
    SpringPosition tweener;
    public GameObject Parent;
    float length;
    void Start()
    {
        UISprite[] sprites = GetComponentsInChildren<UISprite>();
        length = 0;

        foreach (UISprite e in sprites)

        {
            // Height is taken from local scale. For example, sprites scaled 40 and 60 give an
            // offset of 100.
            length += e.transform.localScale.y;
        }
        transform.localPosition = new Vector3(0, length, 0);

        tweener = gameObject.AddComponent<SpringPosition>();
        tweener.strength = 15f;
        tweener.ignoreTimeScale = true;

            tweener.onFinished = onFinished;
    }

    public void close()
    {
        UISprite[] sprites = GetComponentsInChildren<UISprite>();
        length = 0;

        foreach (UISprite e in sprites)
            length += e.transform.localScale.y;

        tweener = gameObject.AddComponent<SpringPosition>();
        // Only the y component of the target is set, so x and z keep their current target values.
        tweener.target.y = length;
        tweener.strength = 15f;
        tweener.ignoreTimeScale = true;
        tweener.onFinished = onClose;

        UiFactory.Ins.UnshowUI(Parent, UIEffectType.None);
    }

    void onClose(SpringPosition tw)
    {
        UiFactory.Ins.UnshowUI(Parent, UIEffectType.None);
    }
    void onFinished(SpringPosition tw)
    {
       
    }
    void Update()
    {

    }
}
