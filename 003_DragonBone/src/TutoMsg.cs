/*
 * Tutorial message bubble that sets its text and shows the pointer on one side.
 */
using UnityEngine;

public class TutoMsg : MonoBehaviour {
    public UILabel m_Text;
    public GameObject m_LeftAngle;
    public GameObject m_RightAngle;


    public void SetText(string _Text)
    {
        m_Text.text = _Text;
    }

    public void SetAngle(int _iPos)
    {
        // Position 1 shows the left pointer. Any other value shows the right pointer.
        if(_iPos == 1)
        {
            m_LeftAngle.SetActive(true);
            m_RightAngle.SetActive(false);
        }
        else
        {
            m_LeftAngle.SetActive(false);
            m_RightAngle.SetActive(true);
        }
    }
}
