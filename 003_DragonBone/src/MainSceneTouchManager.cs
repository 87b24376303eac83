/*
 * Holds a scene reference and a helper that tells whether two touch points moved apart between two
 * samples; its Unity callbacks are empty.
 */
using UnityEngine;

public class MainSceneTouchManager : MonoBehaviour
{
    public GameObject Scene;

    void Start()
    {
    }

    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触摸两点的位置与本次触摸两点的位置计算出用户的手势
        float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        // Equal distances count as not enlarging, so a still pinch returns false.
        if (leng1 < leng2)
        {
            //放大手势
            return true;
        }

        return false;
    }

    private void OnScroll(float val)
    {
    }

    void Update()
    {
    }
}
