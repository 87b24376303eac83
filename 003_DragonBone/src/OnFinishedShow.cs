using UnityEngine;
/// <summary>
/// 接收gameobject作为参数的回调
/// </summary>
public delegate void OnFinishedShow(GameObject go);
