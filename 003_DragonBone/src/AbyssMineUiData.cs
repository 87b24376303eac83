/*
 * Holds the abyss mine screen's state: the element count from digging, a list of item responses,
 * and three dig counters.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

//深渊矿坑
public class AbyssMineUiData
{
    public int digElementNum;       //挖掘可获得元素

    public List<Cmd.ItemData_Response> mItemIdList = new List<Cmd.ItemData_Response>();
    public int gold1time;            //金币挖掘散次数
    public int gold10time;           //金币挖掘十连次数
    public int tokentime;            //点券挖掘次数
    
}
