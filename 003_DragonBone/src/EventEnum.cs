/// <summary>
/// Modes and kinds for level triggers and traps, plus choices for event direction and font size.
/// All values are explicit small integers starting from zero.
/// </summary>
public enum ETrapActiveMode
{
    None = 0,                        //满足触发模式则触发事件
    HeroActive = 1,                     //英雄满足条件触发事件
    MonsterActive = 2,                    //怪物满足条件触发事件
}

public enum ETriggerType
{
    ProduceMonster = 0,                    //刷怪机关
    Dialog = 1,                            //对话机关
    Switch = 2,                            //开关机关
    Event = 3,                                //事件机关
    LevelBegin = 4,                         //关卡开始机关
    Trap = 5,                               //陷阱机关
}

public enum ETriggerActiveMode
{
    MainLine = 0,                        //主线
    Time = 1,                            //时间到	 
    KillMonster = 2,                    //击杀怪物
    RoleEnter = 3,                        //角色进入区域
    RoleExit = 4,                        //角色离开区域
    HeaderEnter = 5,                    //头领进入区域
    HeaderExit = 6,                        //头领离开区域
    Script = 7,                            //脚本
    Pilot = 8,                            //剧情
    /// <summary>
    /// Plot is a separate value, 9, from Pilot at 8, even though both carry the same comment, so
    /// the two compare unequal.
    /// </summary>
    Plot = 9,                            //剧情
    ScriptPlot = 10,                    //脚本剧情
}

public enum EEventDirectionType
{
	Left = 0,
	Right = 1,
}

public enum EEventFontSizeType
{
    Small = 0,
    Middle = 1,
    Big = 2,
}
