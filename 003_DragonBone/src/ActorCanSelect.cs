/// <summary>
/// Registers the select event on top of the chase layer; unlike the other handlers, it enters the
/// reused select action with the actor itself rather than a CombatEventData.
/// </summary>
public class ActorCanSelect : ActorCanChase
{
    private ActionSelect m_SelectAction = new ActionSelect();

    public ActorCanSelect()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //执行选择目标事件
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Select, new m_EventCarryOnFunc(CarryOnSelectActionCmd));
    }

    // 执行选择
    protected void CarryOnSelectActionCmd(object _Param)
    {
        m_CurAction = m_SelectAction;
        m_CurAction.Enter(this);
    }
}
