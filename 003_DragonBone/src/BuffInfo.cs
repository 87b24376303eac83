using UnityEngine;

/// <summary>
/// Plain record of one buff applied from one actor to another.
/// </summary>
public class BuffInfo 
{
	public int _iFrom;  		// 谁给目标施加的buff
    public int _iTo;    		// 谁受到buff影响
    public int _iBuffID;		// buff来源技能id
    public int _iValue; 		// 值，属性加减的值，伤害，治疗等
    public AllAttributeType _Type;  // 类型
}
