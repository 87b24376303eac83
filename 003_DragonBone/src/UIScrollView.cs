/*
 * Wraps a modeless scroll-view UI that the constructor creates. Add parents each object to that
 * view, names it by a running count and gives it the current click delegate, so
 * SetDelegateItemclik must be called before Add.
 */
using UnityEngine;

public class UiScrollView
{

    public int count;
    private GameObject view;
    private UIEventListener.VoidDelegate itemclik;

    public UiScrollView()
    {
        view = UiFactory.Ins.ShowModelessUI(UiPrefabName.ScrollView, true, UIEffectType.None);
    }

    public void Add(GameObject obj)
    {

        obj.name = "item" + count;
        obj.transform.parent = view.transform;

        UIEventListener.Get(obj).onClick = itemclik;

        count++;

    }

    public void SetDelegateItemclik(UIEventListener.VoidDelegate clik)
    {
        itemclik = clik;
    }

    public void RepositionUiGrid()
    {
        view.transform.GetComponent<UIGrid>().Reposition();
    }
}
