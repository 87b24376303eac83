/// <summary>
/// Returns a frames-per-second figure from one frame's delta time, refreshed about every half
/// second and kept in static state shared by all callers.
/// </summary>
public class FPS
{
    private static float m_RecordTime;
    private static float m_FPS = 0;
    
    public static float Update()
    {
        if (UnityEngine.Time.deltaTime == 0)
        {
            // A zero delta time returns 0 rather than the cached value, and avoids dividing by
            // zero.
            return 0;
        }

        if (m_RecordTime > 0.5f)
        {
            m_FPS = 1 / UnityEngine.Time.deltaTime;
            m_RecordTime = 0;
        }
        else
        {
            m_RecordTime += UnityEngine.Time.deltaTime;
        }

        return m_FPS;
    }
}
