// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIDraggablePanel, a clipped panel whose
// content is scrolled by dragging (through UIDragPanelContents on the items): the panel moves by the drag and its
// clip area the other way, so the view scrolls over the content.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
    // How much of a drag moves the content along each axis (0 = that axis is fixed).
    public Vector3 scale = new Vector3(0f, 1f, 0f);
    // Set to put the content back at its first position on the next frame.
    public bool repositionClipping = false;

    bool mHasStart;
    Vector3 mStartPos;
    Vector4 mStartClip;

    void Start()
    {
        Remember();
    }

    void Update()
    {
        if (repositionClipping)
        {
            repositionClipping = false;
            ResetPosition();
        }
    }

    void Remember()
    {
        if (mHasStart)
            return;
        mHasStart = true;
        mStartPos = transform.localPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
            mStartClip = panel.clipRange;
    }

    public void Drag(Vector2 delta)
    {
        Remember();
        Vector3 offset = Vector3.Scale(new Vector3(delta.x, delta.y, 0f), scale);
        transform.localPosition += offset;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector4 clip = panel.clipRange;
            clip.x -= offset.x;
            clip.y -= offset.y;
            panel.clipRange = clip;
        }
    }

    // Scrolls back to where the content stood at the start.
    public void ResetPosition()
    {
        Remember();
        transform.localPosition = mStartPos;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
            panel.clipRange = mStartClip;
    }
}
