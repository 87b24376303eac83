/*
 * Drives a scene mask overlay through one of five timed modes picked by m_iPlayType: hold then
 * hide (0), fade in (1), fade out (2), two masks sliding toward each other (3) and sliding back
 * apart (4). Init finds or creates one named GameObject carrying the component. One of the
 * StartPlay methods then sets the mode, duration and starting mask state, and Update adds frame
 * time to m_fRecord and writes alpha or Y values to SceneManager masks 0 and 1. Modes 0, 2 and 4
 * call End when time runs out, which hides mask 0 and destroys the object; modes 1 and 3 stop
 * changing after the interval but leave the object alive.
 */
using UnityEngine;

public class BlackSceneEffect : MonoBehaviour
{
    static public BlackSceneEffect Init()
    {
        // Lookup by name makes repeated calls share one component; if an object with this name
        // exists without the component, GetComponent returns null.
        GameObject playingEffect = GameObject.Find("BlackSceneEffect");
        if (null == playingEffect)
        {
            playingEffect = new GameObject("BlackSceneEffect");
            return playingEffect.AddComponent<BlackSceneEffect>();
        }
        return playingEffect.GetComponent<BlackSceneEffect>();
    }

    /// <summary>
    /// Seconds elapsed since the last StartPlay call, advanced by Update.
    /// </summary>
    public float m_fRecord;
    public int m_iPlayType;
    /// <summary>
    /// Duration of the current mode in seconds.
    /// </summary>
    public float m_fInterval = 1.0f;
    public float m_fAlpha; 
    /// <summary>
    /// Start Y of mask 0 (top) and mask 1 (bottom), and the distance each travels over a full
    /// interval.
    /// </summary>
    public float m_fTopYValue = 0f;
    public float m_fBottomYValue = 0f;
    public float m_fMoveValue = 0; 

    public void StartPlay ()
    {
        m_fRecord = 0f;
        m_iPlayType = 0;
        // The setting is in milliseconds and is divided by 1000, so 800 becomes 0.8 seconds; a
        // value Convert.ToSingle cannot read makes it throw.
        m_fInterval = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SkillPrepareBlackEffectTimes").Value)/1000.00f;

        // Mode 0 shows mask 0 at half alpha straight away; Update then only waits out the interval
        // before End hides it.
        SceneManager.Ins.SetSceneMaskVisible(0, true);
        SceneManager.Ins.SetSceneMaskAlpha(0, 0.5f);
        SceneManager.Ins.SetSceneMaskYValue(0, 0);
    }

    public void StartPlayAlpha(int iType, float fInterval)
    {
        m_iPlayType = iType;
        m_fInterval = fInterval;
        m_fRecord = 0f;
        SceneManager.Ins.SetSceneMaskVisible(0, true);

        // Only mode 1 resets alpha and Y here; mode 2 keeps the mask's current state until the
        // first Update writes 1 minus the elapsed fraction.
        if (m_iPlayType == 1)
        {
            SceneManager.Ins.SetSceneMaskAlpha(0, 0.0f);
            SceneManager.Ins.SetSceneMaskYValue(0, 0);
            return;
        }
    }

    public void StartPlayMove(int iType, float fInterval, float fMoveValue)
    {
        m_iPlayType = iType;
        m_fInterval = fInterval;
        m_fRecord = 0f;
        SceneManager.Ins.SetSceneMaskVisible(0, true);
        SceneManager.Ins.SetSceneMaskVisible(1, true);

        // Example: a mask height of 1000 gives fMaxY 500, so with CameraDefaultSize 5 the top mask
        // starts at 510 and the bottom one at -500.
        float fMaxY = (SceneManager.Ins.GetSceneMaskHeight() * 1.0f) / 2.0f;

        m_fTopYValue = fMaxY + CameraControl.CameraDefaultSize * 2.0f;
        m_fBottomYValue = -fMaxY;
        // The factors reduce to CameraDefaultSize * fMoveValue, so fMoveValue 1 with size 5 moves
        // each mask 5 units.
        m_fMoveValue =  CameraControl.CameraDefaultSize * 2.0f * fMoveValue * 0.5f;
        // Only mode 3 snaps both masks to their start positions, makes them opaque and turns the
        // scene block on; mode 4 begins at the positions mode 3 ends on and turns the block off
        // when done.
        if (m_iPlayType == 3)
        {
            SceneManager.Ins.SetSceneMaskYValue(0, m_fTopYValue);
            SceneManager.Ins.SetSceneMaskYValue(1, m_fBottomYValue);
            SceneManager.Ins.SetSceneMaskAlpha(0, 1);
            SceneManager.Ins.SetSceneMaskAlpha(1, 1);
            SceneManager.Ins.SetSceneBlock(true);
        }
    }

	void Update ()
    {
        m_fRecord += Time.deltaTime;
        if (m_iPlayType == 0)
        {
            if (m_fRecord >= m_fInterval)
            {
                End();
            }
            return;
        }
        if (m_iPlayType == 1)
        {
            if (m_fRecord <= m_fInterval)
            {
                // Elapsed fraction, e.g. 0.3 s of a 0.6 s interval gives alpha 0.5; once time
                // passes the interval the last value written stays, which can fall just short of
                // 1.
                float fValue = Mathf.Clamp(m_fRecord * 1.0f / m_fInterval, 0, 1);
                SceneManager.Ins.SetSceneMaskAlpha(0, fValue);
            }
            return;
        }
        if (m_iPlayType == 2)
        {
            if (m_fRecord <= m_fInterval)
            {
                float fValue = Mathf.Clamp(m_fRecord * 1.0f / m_fInterval, 0, 1);
                SceneManager.Ins.SetSceneMaskAlpha(0, 1.0f - fValue);
            }
            else
            {
                End();
            }
            return;
        }
        if (m_iPlayType == 3)
        {
            if (m_fRecord <= m_fInterval)
            {
                float fValue = Mathf.Clamp(m_fRecord * 1.0f / m_fInterval, 0, 1);
                // The top mask moves down and the bottom mask moves up by the same amount, so at
                // half the interval each has travelled half of m_fMoveValue.
                float fValueYTop = m_fTopYValue - fValue * m_fMoveValue;
                SceneManager.Ins.SetSceneMaskYValue(0, fValueYTop);

                float fValueYBottom = m_fBottomYValue + fValue * m_fMoveValue;
                SceneManager.Ins.SetSceneMaskYValue(1, fValueYBottom);
            }
            return;
        }
        if (m_iPlayType == 4)
        {
            if (m_fRecord <= m_fInterval)
            {
                // The fraction is reversed, so the masks start at the closed positions mode 3 ends
                // on and return to their start positions.
                float fValue = 1.0f - Mathf.Clamp(m_fRecord * 1.0f / m_fInterval, 0, 1);
                float fValueYTop = m_fTopYValue - fValue * m_fMoveValue;
                SceneManager.Ins.SetSceneMaskYValue(0, fValueYTop);

                float fValueYBottom = m_fBottomYValue + fValue * m_fMoveValue;
                SceneManager.Ins.SetSceneMaskYValue(1, fValueYBottom);
            }
            else
            {
                // The block is lifted and the show-UI event is sent both to combat and to logic
                // before teardown; mask 1 is hidden after End, since Unity delays Destroy until
                // the end of the frame.
                SceneManager.Ins.SetSceneBlock(false);
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_AllUI, 0, null, null);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Show_AllUI, 0, 0);
                End();
                SceneManager.Ins.SetSceneMaskVisible(1, false);
            }
            return;
        }
	}

    void End()
    {
        // Only mask 0 is hidden here; mask 1 is hidden only by the end of mode 4.
        SceneManager.Ins.SetSceneMaskVisible(0, false);
        GameObject.Destroy(gameObject);
    }
}
