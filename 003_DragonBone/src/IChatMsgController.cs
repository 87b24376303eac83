using System.Collections.Generic;



public interface IChatMsgController
{

    /// <summary>
    /// 添加新的聊天信息
    /// </summary>
    /// <param name="talkType"></param>
    /// <param name="roleId"></param>
    /// <param name="name"></param>
    /// <param name="msg"></param>
    /// <param name="toUID">私聊对方角色ID</param>
    /// <param name="toName">私聊对方角色姓名</param>
    void AddNewMsgToRecord(TalkLocalType talkType, int roleId, string name, string msg,int toUID = 0,string toName="");

	/// <summary>
	/// 获取记录表
	/// </summary>
	/// <param name="talkType"></param>
	/// <returns></returns>
	List<ChatMsgItem> GetMsgRecord(TalkLocalType talkType);

    /// <summary>
    /// 全服炫耀-1
    /// 发送物品到聊天服务器进行世界广播
    /// </summary>
    /// <param name="itemId">指定物品的表格ID，比如装备ID</param>
    void SendWorldFlauntMsg(int itemId);

    /// <summary>
    /// 新的游戏日
    /// </summary>
    void ResetPrivateMsgNum();
    /// <summary>
    /// Counter that ResetPrivateMsgNum clears at a new game day.
    /// </summary>
    int GetPrivateMsgNum();

    //-------------开启长连接
    /// <summary>
    /// 开启心跳聊天服务器
    /// </summary>
    void StartChatNetHeartbeat();


    /// <summary>
    /// 关闭心跳聊天服务器
    /// </summary>
    void StopChatNetHeartbeat();

}
