/*
 * Creates one head icon for a fixed actor config on start.
 */
using UnityEngine;

public class TestIcon : MonoBehaviour
{
    void Start()
    {
        GameObject objIcon = HeadIcon.CreateIcon(100100001);
        objIcon.transform.localPosition = new Vector3(0,0,-10);
    }
}
