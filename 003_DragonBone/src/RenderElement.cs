using UnityEngine;

/// <summary>
/// Base of the scene and effect objects that draw something: a resource made by
/// UserResourceManager is handed to its element through AttachUserResource.
/// </summary>
public class RenderElement : MonoBehaviour
{
    /// <summary>
    /// Elements that are built from a user resource take it here; a plain element keeps none.
    /// </summary>
    public virtual void AttachUserResource(UserResourceBase userRes)
    {
    }
}
