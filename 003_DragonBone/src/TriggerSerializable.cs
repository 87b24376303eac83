using UnityEngine;
using System;
using System.Xml.Serialization;


public enum ELevelTriggerType    //触发器类型
{
    ETT_NONE,
    ETT_PRODUCEMONSTER,     //怪物产生
    ETT_TRIGGER,            //触发
	ETT_CREATEBOSS,			//创建boss
	ETT_NPCHEAD,			//头像
    ETT_GROUP,              //一组触发器
    //三个新增类型
    ETT_SCENEORDER,         //场景管理命令
    ETT_EVENT,              //发布事件
    ETT_EVENTORDER,         //管理事件触发序列
};

public enum ELevelTriggerActiveMode  //触发器激活模式
{
    /// <summary>
    /// A trigger with ETAM_LOOP stays active, ETAM_ONCE fires once, and ETAM_TOGGLE is switched on
    /// and off by events.
    /// </summary>
    ETAM_LOOP,      //始终开启
    ETAM_ONCE,      //只启用一次
    ETAM_TOGGLE,    //由事件开关
    ETAM_IMMEDIATE,
};

// 关卡触发器属性
[System.Serializable]
public class stAreaTrigger                  //触发区域
{
    public string TriggerName;              //触发名称 取消文件名唯一性检测
    public float fPositionX;                // (x, y) 表示
    public float fPositionY;                
    public float fAreaWidth;                //触发范围宽
    public float fAreaHeight;               //触发范围高
    public ETriggerType TriggerType;        //触发器类型
    public ETriggerActiveMode ActiveMode;   //触发器有效模式

	/// <summary>
	/// iMonsterID to iMonsterID4 give up to five monster IDs for one spawn trigger.
	/// </summary>
	public int	iMonsterID;					//产生怪物的id
    public int iMonsterID1;
    public int iMonsterID2;
    public int iMonsterID3;
    public int iMonsterID4;
    /// <summary>
    /// Team 1 means a monster and team 2 means a person.
    /// </summary>
    public int iTeam;                       //Team为1表示怪物 为2表示人
    /// <summary>
    /// Milliseconds; iInterval uses the same unit.
    /// </summary>
    public int iTimeDelay;                  //(Ms) 表示
    public int iInterval;
    public int iCountdownTime;              //倒计时
    public bool iDisableCoundownOnDie;      //强制死亡
    public int iParameter;                  //一个数字参数
    public int iParameter1;
    public int iRoomIndex;                  //轮次
    public string stringName;               //字符
    public string stringName1;
    /// <summary>
    /// Used only by the editor and not part of the level data.
    /// </summary>
    public uint hashCode;                   //编辑器用的非关卡属性
}

/// <summary>
/// Runtime state for a trigger after the player has touched it; kept until it is spent and then
/// removed.
/// </summary>
public class stActiveTrigger                //激活的触发器 玩家碰触后的激活状态（变成surplus 等待去除）   属性同上
{
    public stAreaTrigger group;             //群组场景
    public int iSubSearchIndex;

    public stAreaTrigger trigger;           //关卡属性
    public float fActiveTime;               //激活时间
    /// <summary>
    /// Gives this trigger's order within its scene.
    /// </summary>
    public int iTriggerIDIndex;             //每一个场景 在场景中trigger的顺序  
    public int iProduceMonsterAliveCount;   //存活怪物数
    public string[] m_EventSequence; 
    public int iSubTypeType;
    public int iSubParameter;
    
    public int[] mMonsterID;                //产生的怪物list
};
