/// <summary>
/// Carries the same fields, in the same order, as NewActivityConfig: header and text fields, two
/// condition groups of event type, target, init type and value, finish value, compare type and
/// calculation type, then jump and button text fields and four prize id and quantity pairs.
/// </summary>
public class NewActivity_IndonesiaConfig {
	
	public int ID;
	public int Server;
	public int TitleType;		//任务页面
	public int Repeat;			//重复次数
	public int Cycle;			//重复周期
	public int ShowType;
	public string Title;		//任务标题
	public string BeginTime;	//开始时间
	public string EndTime;		//结束时间
	public string TimeShow;		//时间显示
	public string Message;		//任务描述
	public string ConditionWord; //条件字符串
	
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
}
