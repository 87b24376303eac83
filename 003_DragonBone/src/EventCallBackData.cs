/// <summary>
/// Holds one or two arbitrary objects as a single event payload. First and Second cast an untyped
/// payload back to this class and read one slot; any other payload type throws
/// InvalidCastException.
/// </summary>
public class EventCallBackData
{
    public object m_FirstObject;
    public object m_SecondObject;
    public EventCallBackData(object _t)
    {
        m_FirstObject = _t;
    }

    public EventCallBackData(object _t, object _u)
    {
        m_FirstObject = _t;
        m_SecondObject = _u;
    }

    public static object First(object _Obj)
    {
        return ((EventCallBackData)_Obj).m_FirstObject;
    }

    public static object Second(object _Obj)
    {
        return ((EventCallBackData)_Obj).m_SecondObject;
    }
}
