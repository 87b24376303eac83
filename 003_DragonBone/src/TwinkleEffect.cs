/*
 * Blinks an object by switching its local scale between zero and its starting scale at a fixed
 * interval, and ends after a set number of blinks. Each state's name is the action taken when its
 * interval runs out. At the end it either asks the client logic to destroy the actor or removes
 * only this component.
 */
using UnityEngine;

public class TwinkleEffect : MonoBehaviour
{
    public enum State
    {
        None = 0,
        Show = 1,
        Hide = 2,
        End = 3,
    }

    private Vector3 m_LocalScale;
    private int m_iRealTimes;
    private float m_fRealInterval;
    private State m_Step = State.Hide;
    public bool m_bNeedDestroy = true;
    public int m_iTwinkleTimes = 5;
    public float m_fTwinkleInterval = 0.3f;

    private void Start()
    {
        m_iRealTimes = 0;
        m_fRealInterval = 0f;
        m_Step = State.Hide;
        m_LocalScale = transform.localScale;
    }

    private void Update()
    {
        switch (m_Step)
        {
            case State.Show:
                Show();
                break;
            case State.Hide:
                Hide();
                break;
            case State.End:
                End();
                break;
        }
    }

    private void Show()
    {
        m_fRealInterval += Time.deltaTime;
        if (m_fRealInterval >= m_fTwinkleInterval)
        {
            m_Step = State.Hide;
            m_fRealInterval = 0f;
            transform.localScale = m_LocalScale;
        }
    }

    private void Hide()
    {
        m_fRealInterval += Time.deltaTime;
        // With the defaults, the object is visible for 0.3s, hidden for 0.3s and so on. The fifth
        // hide comes at about 2.7s and goes straight to End, so the object ends hidden.
        if (m_fRealInterval >= m_fTwinkleInterval)
        {
            m_Step = State.Show;
            m_fRealInterval = 0f;
            transform.localScale = new Vector3(0f, 0f, 0f);
            m_iRealTimes++;
            if (m_iRealTimes >= m_iTwinkleTimes)
            {
                m_Step = State.End;
            }
        }
    }

    private void End()
    {
        if (m_bNeedDestroy)
        {
            ActorView actorView = gameObject.GetComponent<ActorView>();
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy, actorView.uid, null, null);
        }
        else
        {
            DestroyObject(this);
        }
    }
}
