using UnityEngine;
using Engine;
using Engine.Utility;
using Device;
using Cmd;
using Net;

/// <summary>
/// CLoad数据类
/// </summary>
public class LoadDataFromSrvMG : Singleton<LoadDataFromSrvMG>
{

}
