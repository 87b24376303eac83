// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIDragPanelContents, put on a list item so
// that dragging it scrolls the UIDraggablePanel above it.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    void OnDrag(Vector2 delta)
    {
        if (!enabled)
            return;
        if (draggablePanel == null)
            draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (draggablePanel != null)
            draggablePanel.Drag(delta);
    }
}
