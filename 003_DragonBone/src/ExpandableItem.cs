/*
 * Row of an expandable list. Clicking it toggles a selected/unselected sprite pair. On expanding,
 * it asks the subclass to fill the shared sub-list and then hands itself to the parent
 * UIGridExpandable for the open animation. It relays the grid's fold-start and expand-finished
 * callbacks to its own delegate fields. Folding back is started by the grid calling
 * SetExpandState(false), which only swaps the sprites here.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExpandableItem : MonoBehaviour {

    public UISprite SelectedSprite;
    public UISprite UnselectedSprite;
    public UILabel ItemNameLabel;
    public UIGridExpandable GridContent;
    public int ItemIndex;
    public int SubListHeight = 200;
    public OnExpandAnimFinished onExpandAnimFinished;
    public OnBeginFoldAnim onBeginFoldAnim;

    private bool _isExpand;
    private List<GameObject> _upperItemList = new List<GameObject>();
    private List<GameObject> _lowerItemList = new List<GameObject>();

    void Start() {
        FindResources();
        SetExpandState(_isExpand);
        // These assignments replace the grid's delegates instead of adding to them, so with
        // several rows under one grid only the row whose Start runs last is notified.
        GridContent.onBeginFoldAnim = new UIGridExpandable.OnBeginFoldAnim(onGridBeginFoldAnim);
        GridContent.onExpandAnimFinished = new UIGridExpandable.OnExpandAnimFinished(onGridExpandAnimFinished);
    }

    private void onGridExpandAnimFinished() {
        if (null != onExpandAnimFinished) onExpandAnimFinished();
    }

    private void onGridBeginFoldAnim() {
        if (null != onBeginFoldAnim) onBeginFoldAnim();
    }

    private void FindResources() {
        // Needs a name of the form prefix_number: "Item_3" gives ItemIndex 3, and a name without
        // '_' fails on indexStr[1].
        string[] indexStr = this.gameObject.name.Split('_');
        if (!int.TryParse(indexStr[1], out ItemIndex)) {
            Debug.LogError("expandable item name must end with an int");
        }

        GridContent = this.transform.parent.GetComponent<UIGridExpandable>();
        if (GridContent == null) {
            Debug.LogError("can't find UIGrid in parent node");
        }

        for (int i = 0; i < GridContent.transform.childCount; ++i) {
            Transform sibling = GridContent.transform.GetChild(i);
            // Siblings at or above this row's y, this row included, count as upper.
            if (sibling.localPosition.y >= this.transform.localPosition.y) {
                _upperItemList.Add(sibling.gameObject);
            }else {
                _lowerItemList.Add(sibling.gameObject);
            }
        }
    }

    void OnClick() {
        SetExpandState(!_isExpand);
    }

    public void SetExpandState(bool isExpand) {
        _isExpand = isExpand;

        if (_isExpand) {
            this.SelectedSprite.enabled = true;
            this.UnselectedSprite.enabled = false;

            // Sub items must be in place before ExpandItem, since it sizes the opening from the
            // sub-list's child count.
            AddSubItems();
            GridContent.ExpandItem(this.gameObject);
        }else {
            this.SelectedSprite.enabled = false;
            this.UnselectedSprite.enabled = true;
        }
    }

    /// <summary>
    /// 继承派生的该类。负责将子物体挂载到ExpandableSubList上（代码自行实例化子物体）
    /// </summary>
    public virtual void AddSubItems() {}

    public delegate void OnBeginFoldAnim();
    public delegate void OnExpandAnimFinished();
}
