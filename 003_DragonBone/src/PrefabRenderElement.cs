/*
 * Places one level prop by moving and scaling this element, loading the named prefab and
 * instantiating it as a child with its own offset, scale and rotation; if the prefab can't load,
 * it logs an error and leaves the element empty.
 */
using UnityEngine;

/// <summary>
/// A prop of a level layout: the prefab resourceFileName placed under this object.
/// </summary>
public class PrefabRenderElement : RenderElement
{
    public void Init(stPrefabObject data)
    {
        transform.localPosition = data.parentPos;
        transform.localScale = data.parentScale;

        GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource(data.resourceFileName);
        if (prefab == null)
        {
            DebugEx.Error("Can't load scene prefab " + data.resourceFileName);
            return;
        }
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.transform.parent = transform;
        // The child is parented first, so these values are relative to this element.
        go.transform.localPosition = data.prefabPos;
        go.transform.localScale = data.prefabScale;
        go.transform.localEulerAngles = data.prefabRotator;
    }
}
