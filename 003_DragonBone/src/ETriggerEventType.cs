using UnityEngine;

/// <summary>
/// Event ids are explicit, so new event kinds take the next free number after 10.
/// </summary>
public enum ETriggerEventType
{
	PlayAnimation = 0,                  //播放动画
	PlayEffect = 1,                     //播放特效
	Move = 2,                           //移动
	Die = 3,                            //死亡
	Dialog = 4,                         //对话
	AI = 5,                             //AI
	FadeScreen = 6,                     //黑幕初现
	CoverScreen = 7,                    //黑幕转白
	CreateNpc = 8,                      //创建npc
    StartRoomTimeCountDown = 9,         //开始倒计时
    EndRoomTimeCountDown = 10,          //结束倒计时
}
