/*
 * Grid that opens a gap under one chosen row for a sub-list and closes it again. ExpandItem tweens
 * rows at or above the chosen one upward and rows below it downward, then has the
 * ExpandableSubList slide in one duration later. Clicking the cover folds everything back in
 * reverse order. Timed Invoke calls switch _isPlayingAnim and the cover, and the shifts stored in
 * _moveUpDest and _moveDownDest must match the row positions between expand and fold.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 根据功能定制专用的UIGrid
/// </summary>
public class UIGridExpandable : UIGrid {

    public GameObject ExpandCover;
    public GameObject ParentScrollView;
    public ExpandableSubList SubList;
    public UILabel NonItemLabel;
    public OnExpandAnimFinished onExpandAnimFinished;
    public OnBeginFoldAnim onBeginFoldAnim;

    public float ExpandAnimDuration = 0.1f;

    private List<GameObject> _ItemList = new List<GameObject>();
    private GameObject _currentExpandedItem;
    private float _moveUpDest;
    private float _moveDownDest;
    private float _oriParentScrollViewYPos;
    private bool _isPlayingAnim;
    private int _subListRowCount;

    public override void Start() {
        base.Start();

        UIEventListener.Get(ExpandCover).onClick = OnExpandCoverClicked;

        for (int i = 0; i < this.transform.childCount; ++i) {
            Transform child = this.transform.GetChild(i);

            // Rows are captured once here, so children added to the grid later are not moved by
            // the animations.
            _ItemList.Add(child.gameObject);
        }
        ExpandCover.SetActive(false);
        _oriParentScrollViewYPos = ParentScrollView.transform.localPosition.y;

    }

    /// <summary>
    /// 当点击遮罩层时，折叠回去
    /// </summary>
    private void OnExpandCoverClicked(GameObject CoverGo) {
        // Clicks during an animation are dropped. The cover becomes active only through
        // ExpandItem, which sets _currentExpandedItem first.
        if (_isPlayingAnim) return;

        NonItemLabel.text = string.Empty;
        _currentExpandedItem.GetComponent<ExpandableItem>().SetExpandState(false);
        SubList.UnshowSubListAnim(ExpandAnimDuration);
        // Rows move back only after the sub-list has slid up. Both timers below wait two durations
        // plus 0.2 s, which is 0.4 s at the default 0.1.
        Invoke("PlayUnexpandItemAnim", ExpandAnimDuration);
        SetIsPlayingAnimTrue();
        Invoke("SetIsPlayingAnimFalse", ExpandAnimDuration * 2 + 0.2f);
        Invoke("SetExpandCoverActiveFalse", ExpandAnimDuration * 2 + 0.2f);

        if (null != onBeginFoldAnim) onBeginFoldAnim();
    }

    public void PlayUnexpandItemAnim() {
        Vector3 curPos = _currentExpandedItem.transform.localPosition;
        foreach (GameObject child in _ItemList) {
            Vector3 pos = child.transform.localPosition;
            if (pos.y >= curPos.y) {
                // Reverses the shifts made in ExpandItem, using the same stored amounts.
                Vector3 dest = pos - new Vector3(0, _moveUpDest, 0);
                TweenPosition.Begin(child, ExpandAnimDuration, dest);
            } else {
                Vector3 dest = pos + new Vector3(0, _moveDownDest, 0);
                TweenPosition.Begin(child, ExpandAnimDuration, dest);
            }
        }
    }

    /// <summary>
    /// 每个UIGrid中有一个ExpandableSubList,根据数据会实例化若干预制件放到ExpandableSubList中，然后再由UIGridExpandable处理动画，大概将父物体放大一个Sublist高度
    /// </summary>
    public void ExpandItem(GameObject itemGo) {
        _currentExpandedItem = itemGo;
        // childCount / 2 is integer division, so an empty or one-child list gives 0 rows, which is
        // raised to 1 so a one-row gap still opens.
        _subListRowCount = Mathf.CeilToInt(SubList.UIGridLogic.transform.childCount / 2 * 1.0f / SubList.UIGridLogic.maxPerLine);
        if(_subListRowCount == 0) {
            _subListRowCount = 1;
        }

        Vector3 curPos = _currentExpandedItem.transform.localPosition;
        float movedPartOfPanel = _oriParentScrollViewYPos - ParentScrollView.transform.localPosition.y;
        float destHeight = SubList.UIGridLogic.cellHeight * _subListRowCount;
        // Example: a row at y = -150 with the scroll view unmoved and 3 rows of height 100. Upper
        // rows rise 150, so the chosen row reaches y = 0, and lower rows drop 300 - 150 = 150,
        // widening the space below it by 300.
        this._moveUpDest = Mathf.Abs(curPos.y) + movedPartOfPanel;
        this._moveDownDest = destHeight - _moveUpDest;

        foreach (GameObject child in _ItemList) {
            Vector3 pos = child.transform.localPosition;
            if (pos.y >= curPos.y) {
                Vector3 dest = pos + new Vector3(0, _moveUpDest, 0);
                TweenPosition.Begin(child, ExpandAnimDuration, dest);
            } else {
                Vector3 dest = pos - new Vector3(0, _moveDownDest, 0);
                TweenPosition.Begin(child, ExpandAnimDuration, dest);
            }
        }

        // The sub-list waits one duration, until the rows have moved, before sliding in.
        SubList.ShowSubListAnim(ExpandAnimDuration, ExpandAnimDuration);
        SetIsPlayingAnimTrue();
        Invoke("SetIsPlayingAnimFalse", ExpandAnimDuration * 2 + 0.2f);
        Invoke("SendExpandAnimFinished", ExpandAnimDuration * 2 + 0.2f);
    }


    /// <summary>
    /// 即使子项已挂载的情况下，依然调用此方法，刷新物体的位置
    /// </summary>
    public void RefreshExpandItemPosition() {
        Vector3 curPos = _currentExpandedItem.transform.localPosition;
        int currentRowCount = Mathf.CeilToInt(SubList.UIGridLogic.transform.childCount / 2 * 1.0f / SubList.UIGridLogic.maxPerLine);
        // Positive when rows were removed since the last count, pulling upper items down;
        // _subListRowCount then takes the new count.
        float movedPartOfPanel = (_subListRowCount - currentRowCount) * SubList.UIGridLogic.cellHeight;
        // Example: 3 rows before, 2 now, cellHeight 100. Upper rows tween down 100 and _moveUpDest
        // drops by 100, so a later fold lifts them back by the right amount. Lower rows are not
        // moved.
        this._moveUpDest = _moveUpDest - movedPartOfPanel;
        _subListRowCount = currentRowCount;

        foreach (GameObject child in _ItemList) {
            Vector3 pos = child.transform.localPosition;
            if (pos.y >= curPos.y) {
                Vector3 dest = pos - new Vector3(0, movedPartOfPanel, 0);
                TweenPosition.Begin(child, ExpandAnimDuration, dest);
            }
        }
    }

    private void SendExpandAnimFinished() {
        int subListRowCount = Mathf.CeilToInt(SubList.UIGridLogic.transform.childCount / 2 * 1.0f / SubList.UIGridLogic.maxPerLine);
        if (subListRowCount == 0) {
            // Unlike ExpandItem, zero rows is not raised to 1 here, so with no child or a single
            // child the empty-list text is shown.
            NonItemLabel.text = Localization.instance.Get("EquipmentCreate_007");
        }else {
            NonItemLabel.text = string.Empty;
        }

        if (null != onExpandAnimFinished) onExpandAnimFinished();
    }

    private void SetIsPlayingAnimFalse() {
        _isPlayingAnim = false;
    }

    private void SetIsPlayingAnimTrue() {
        _isPlayingAnim = true;
        // The cover turns on with each animation and stays on after an expand, so the next click
        // on it folds. Only the fold turns it off.
        ExpandCover.SetActive(true);
    }

    private void SetExpandCoverActiveTrue() {
        ExpandCover.SetActive(true);
    }

    private void SetExpandCoverActiveFalse() {
        ExpandCover.SetActive(false);
    }

    public delegate void OnBeginFoldAnim();
    public delegate void OnExpandAnimFinished();
}
