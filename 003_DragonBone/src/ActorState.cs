/// <summary>
/// State is a bit set, so several states can hold at once.
/// </summary>
public class ActorState
{
    /// <summary>
    /// 初始状态
    /// </summary>
    private ActorStateType m_State;
    /// <summary>
    /// 构造函数
    /// </summary>
    public ActorState()
    {
        m_State = ActorStateType.Normal;
    }

    /// <summary>
    /// 添加状态
    /// </summary>
    /// <param name="_Type"></param>
    public void AddState(ActorStateType _Type)
    {
        m_State |= _Type;
    }

    /// <summary>
    /// 删除状态
    /// </summary>
    /// <param name="_Type"></param>
    public void DeleteState(ActorStateType _Type)
    {
        m_State = m_State & ~_Type;
    }

    /// <summary>
    /// 判断是否处于xx状态
    /// </summary>
    /// <param name="_Type"></param>
    /// <returns></returns>
    public bool IsState(ActorStateType _Type)
    {
        // True if any bit of the given mask is set, not only when all of them are.
        return (m_State & _Type) != 0 ? true : false;
    }
}
