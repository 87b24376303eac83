// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIDragObject, moves target with the drag of its object.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public Transform target;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;

    void OnDrag(Vector2 delta)
    {
        if (enabled && target != null)
            target.localPosition += new Vector3(delta.x, delta.y, 0f);
    }
}
