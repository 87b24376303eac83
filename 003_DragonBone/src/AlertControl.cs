/*
 * Declares two callback delegates and three structs that bundle data for message panels.
 * AlertDataObject pairs three alert-kind fields with an untyped payload that a receiver must cast
 * back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cmd;

public delegate void BuyAndSellBoxBtnDelegate(int num);
public delegate void ArcadeEnterDelegate(bool isSuccess);

// MsgPanel相应按钮传递的参数
public struct AlertDataBaseOne
{
    public CombatEventData _eventData;
    public MsgPanelBoxDelegate _delegate1;
    public MsgPanelBoxDelegate _delegate2;
}

// 信息框，有基本数值的情形
public struct AlertDataBaseTwo
{
    public List<ItemData_Response> _list;
}

public struct AlertDataObject
{
    public ProvisoAlertType _provisoType;
    public GameAlertType _alertType;
    public MsgAlertType _msgType;
    public System.Object _data;
}
