using System;

/// <summary>
/// 事件的监听者需要实现该接口
/// </summary>
/// <typeparam name="T">EventInfo<Enum Type></typeparam>
public interface IEventObject<T>
{
    //事件处理(事件类型，事件的附加类)
    void HandleEvent(T _Event, object _EventObject);
}
