using UnityEngine;
/// <summary>
/// 触屏回调函数
/// </summary>
public delegate void TouchManagerDelegate(TouchManager.TOUCH_EVENT touchEvent, Vector2 screenPosition, Vector3 worldPosition, int fingerId);
