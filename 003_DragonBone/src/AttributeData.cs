/*
 * Adds up attribute changes in two 100-slot arrays, one for percentage changes and one for flat
 * values. SecondAttributeToFirstAttribute then folds some flat slots into others.
 */
using UnityEngine;

public class AttributeData {

    public int[] _PropertiesChangeByPercent = new int[100];
    public int[] _PropertiesChangeByValue = new int[100];

    public AttributeData() { }

    // 计算hero动态属性
    public void UpdateAttribute(int AttributeType, int value)
    {
        // Types above 100 go to the percent array at type % 100, so 105 adds to percent slot 5. A
        // type such as 7 adds to value slot 7.
        if (AttributeType > 100)
        {
            _PropertiesChangeByPercent[AttributeType % 100] += value;
        }
        else
        {
            _PropertiesChangeByValue[AttributeType] += value;
        }
    }
    /// <summary>
    /// 二级属性映射到一级属性
    /// </summary>
    public void SecondAttributeToFirstAttribute()
    {
        _PropertiesChangeByValue[5] += _PropertiesChangeByValue[12] * 3;

        // Slot 1 is overwritten, not added to. Example: with slot 5 at 10 and slot 12 at 2, both
        // slots end at 16. Calling this method twice folds the derived slots in again.
        _PropertiesChangeByValue[1] = _PropertiesChangeByValue[5];

        _PropertiesChangeByValue[3] += _PropertiesChangeByValue[11] * 2;

        _PropertiesChangeByValue[4] += _PropertiesChangeByValue[14] * 1;

        _PropertiesChangeByValue[8] += _PropertiesChangeByValue[13] * 1;

        _PropertiesChangeByValue[9] += _PropertiesChangeByValue[13] * 1;

        _PropertiesChangeByValue[10] += _PropertiesChangeByValue[13] * 1;
    }
}
