/// <summary>
/// 终止新手引导的回调
/// </summary>
public delegate void OnTutoActionFinished();
