/// <summary>
/// 使用任意参数的回调
/// </summary>
public delegate void OnFinish();
