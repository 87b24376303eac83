/*
 * Holds the sub-list shown under an expanded row and slides it in and out. Start records the
 * grid's local position, the clip range of the panel above the grid, and that panel object's
 * position. ShowSubListAnim pushes the list up out of view and, after a delay, tweens it to the
 * recorded grid position. UnshowSubListAnim tweens it up and, one duration later, ClearSubList
 * destroys its children and restores the recorded values.
 */
using UnityEngine;

public class ExpandableSubList : MonoBehaviour {
    public UIGrid UIGridLogic;

    private float _expandAnimDuration;
    private float _moveDist;
    private Vector3 UIGridOriPos;
    private Vector4 UIGridParentPanelOriPos;
    private Vector3 UIGridParentGOOriPos;

    void Start() {
        UIGridOriPos = UIGridLogic.transform.localPosition;
        UIGridParentPanelOriPos = UIGridLogic.transform.parent.GetComponent<UIPanel>().clipRange;
        UIGridParentGOOriPos = UIGridLogic.transform.parent.localPosition;
    }

    /// <summary>
    /// 初始时隐藏SubList内容
    /// </summary>
    private void HideSubList() {
        // 计算SubList中UIGrid子物体数目
        UIGridLogic.Reposition();
        // Height of all rows: 5 children, maxPerLine 2 and cellHeight 100 give Ceil(2.5) = 3 rows,
        // so the list moves up 300.
        _moveDist = UIGridLogic.cellHeight * Mathf.Ceil(UIGridLogic.transform.childCount * 1.0f / UIGridLogic.maxPerLine);
        Vector3 curPos = this.transform.localPosition;
        this.transform.localPosition = new Vector3(curPos.x, curPos.y + _moveDist, curPos.z);
    }

    public void ClearSubList() {
        foreach (Transform child in transform) {
            Destroy(child.gameObject);
        }

        UIGridLogic.transform.parent.GetComponent<UIPanel>().clipRange = UIGridParentPanelOriPos;
        UIGridLogic.transform.parent.localPosition = UIGridParentGOOriPos;
        UIGridLogic.transform.localPosition = UIGridOriPos;
    }

    public void ShowSubListAnim(float delay, float animDuration) {
        _expandAnimDuration = animDuration;
        HideSubList();
        // childCount / 2 is integer division done before the float conversion, so 5 children count
        // as 2.
        _moveDist = UIGridLogic.cellHeight * Mathf.Ceil(UIGridLogic.transform.childCount / 2 * 1.0f / UIGridLogic.maxPerLine);

        Invoke("PlaySubListShowAnim", delay);
    }
    public void UnshowSubListAnim(float animDuration) {
        _expandAnimDuration = animDuration;

        _moveDist = UIGridLogic.cellHeight * Mathf.Ceil(UIGridLogic.transform.childCount * 1.0f / UIGridLogic.maxPerLine);

        Vector3 curPos = this.transform.localPosition;

        TweenPosition.Begin(this.gameObject, _expandAnimDuration, new Vector3(curPos.x, curPos.y + _moveDist, curPos.z));
        
        // Invoke finds methods by name, so renaming ClearSubList or PlaySubListShowAnim silently
        // stops these calls.
        Invoke("ClearSubList", _expandAnimDuration);
    }

    private void PlaySubListShowAnim() {
        _moveDist = UIGridLogic.cellHeight * Mathf.Ceil(UIGridLogic.transform.childCount / 2 * 1.0f / UIGridLogic.maxPerLine);

        TweenPosition.Begin(this.gameObject, _expandAnimDuration, UIGridOriPos);
    }
}
