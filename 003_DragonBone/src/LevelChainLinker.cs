using System.Collections;
using UnityEngine;

/// <summary>
/// The chain drawn from a level node to the next one on the level map: its children are the
/// points of the path. A level just passed unchains it with an animation (the points appear one
/// after another, with the head icon GoHead walking along them); a passed level shows the whole
/// line; an unpassed one shows none.
/// </summary>
public class LevelChainLinker : MonoBehaviour
{
    public GameObject GoHead;
    public float PointInterval = 0.1f;

    public void clearPaths()
    {
        StopAllCoroutines();
        SetPointsActive(false);
    }

    public void ShowLineNormalLine()
    {
        StopAllCoroutines();
        SetPointsActive(true);
    }

    public void ShowTriggerAnimation()
    {
        StopAllCoroutines();
        SetPointsActive(false);
        StartCoroutine(PlayTriggerAnimation());
    }

    IEnumerator PlayTriggerAnimation()
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform point = transform.GetChild(i);
            point.gameObject.SetActive(true);
            if (GoHead != null)
            {
                GoHead.transform.position = point.position;
            }
            yield return new WaitForSeconds(PointInterval);
        }
    }

    private void SetPointsActive(bool active)
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            transform.GetChild(i).gameObject.SetActive(active);
        }
    }
}
