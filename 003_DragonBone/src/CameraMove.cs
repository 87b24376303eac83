/*
 * Adds a MoveEllipse component to the main camera or the UI camera, or reuses the one already
 * there, and sets its shake parameters; MoveEllipse itself runs the motion. Play caches the main
 * camera in a static field and offers two presets, while PlayUICamera widens the ellipse as degree
 * grows.
 */
using UnityEngine;

public class CameraMove
{
    /// <summary>
    /// Cached after the first successful find; once the camera is destroyed, Unity's overloaded ==
    /// reports it as null, so the next call looks it up again.
    /// </summary>
    static GameObject m_Camera = null;
    public static void Play(int iCmd = 0)
    {
        if( m_Camera == null )
        {
            m_Camera = GameObject.Find("Main Camera");
        }
        if( m_Camera == null )
        {
            return;
        }

        MoveEllipse moveEllipse = m_Camera.GetComponent<MoveEllipse>();
        if (moveEllipse == null)
        {
            moveEllipse = m_Camera.AddComponent<MoveEllipse>();
        }

        // Any other iCmd leaves the component's current values as they are.
        if (iCmd == 0)
        {
            moveEllipse.m_A = 10f;
            moveEllipse.m_B = 10f;
            moveEllipse.m_TimeLimity = 0.25f;
            moveEllipse.m_MovePingTimes = 2;
        }
        else if (iCmd == 1)
        {
            moveEllipse.m_A = 5f;
            moveEllipse.m_B = 3f;
            moveEllipse.m_TimeLimity = 0.1f;
            moveEllipse.m_MovePingTimes = 1;
        }
    }

    public static void PlayUICamera(int degree = 0)
    {
        Singleton<UIMG>.Ins.checkCurrentUIRoot();

        GameObject m_Camera = Singleton<UIMG>.Ins._UICamera.gameObject;
        if (m_Camera == null)
        {
            return;
        }

        MoveEllipse moveEllipse = m_Camera.GetComponent<MoveEllipse>();
        if (moveEllipse == null)
        {
            moveEllipse = m_Camera.AddComponent<MoveEllipse>();
        }

        // Each step of degree adds 1 to m_A and 2 to m_B, so degree 2 gives m_A 3 and m_B 9.
        moveEllipse.m_A = ( 1 + degree * 1 ) ;
        moveEllipse.m_B = ( 5 + degree * 2 );
        moveEllipse.m_TimeLimity = 0.2f;
    }
}
