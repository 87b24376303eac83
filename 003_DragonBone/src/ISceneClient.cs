using UnityEngine;

/// <summary>
/// 场景需要继承接口
/// </summary>
[ExecuteInEditMode]
public interface ISceneClient 
{
    //声明游戏场景get et属性
    bool LoadScene(string sceneName, int iParameter);
    /// <summary>
    /// Returns whether unloading went ahead.
    /// </summary>
    bool UnloadScene(); 
}
