using UnityEngine;
using Cmd;
using Net;

/// <summary>
/// CLoad数据类
/// </summary>
public class LoadDataFromSrvMG : Singleton<LoadDataFromSrvMG>
{

}
