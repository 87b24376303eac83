/*
 * Shows or hides one mark sprite through two public calls.
 */
using UnityEngine;

public class QuestCheckBtnUI : MonoBehaviour {

    public GameObject m_MarkSprite;

    public void OnShowMark()
    {
        m_MarkSprite.SetActive(true);
    }

    public void OnHideMark()
    {
        m_MarkSprite.SetActive(false);
    }

}
