/// <summary>
/// Tapjoy的事件回调需要实现该接口
/// </summary>
public interface ITapjoyEvent
{
    //发送成功
    void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);

    //发送失败
    void SendEventFailed(TapjoyEvent tapjoyEvent, string error);

    //请求服务器广告返回
    void ContentIsReady(TapjoyEvent tapjoyEvent, int status);

    //广告出现返回
    void ContentDidAppear(TapjoyEvent tapjoyEvent);

    //广告消失返回
    void ContentDidDisappear(TapjoyEvent tapjoyEvent);

    //请求提供的物品处理
    void DidRequestAction(TapjoyEvent tapjoyEvent, TapjoyEventRequest tapjoyEventRequest);
}
