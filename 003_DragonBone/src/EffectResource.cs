/*
 * Stores an effect's child resources in an array sized by iSubResourceCount and filled in arrival
 * order by AddSubResource. EffectRenderElement and its emitters then read them back by index.
 * CreateRenderElement asks SceneManager for an EffectRenderElement component and binds this
 * resource to it.
 */
using UnityEngine;


/// <summary>
/// 特效资源设计
/// </summary>
public class EffectResource : UserResourceBase
{
    protected UserResourceBase[] m_SubResours;
    protected int m_iSubResourceIndex;
        
    public int iSubResourceCount;

    public override void PostLoad()
    {
    }

    public UserResourceBase GetSubResource(int iIndex)
    {
        // Negative indices return null; AttachUserResource stops its loop at the first null it
        // gets.
        if (iIndex < 0 || iIndex > m_iSubResourceIndex)
        {
            return null;
        }
        return m_SubResours[iIndex];
    }

    public override RenderElement CreateRenderElement(bool bStatic)
    {
        RenderElement eleCreated = SceneManager.Ins.AddEffectComponent(typeof(EffectRenderElement), "EffectRenderElement") as RenderElement;
        eleCreated.AttachUserResource(this);
        return eleCreated;
    }

    public TrackResource GetTrackResource(int iIndex)
    {
        // Returns null when the slot does not hold a TrackResource.
        return m_SubResours[iIndex] as TrackResource;
    }

    public override void AddSubResource(UserResourceBase subResource)
    {
        // The array is created on the first add, so iSubResourceCount must be set beforehand; with
        // a count of 0 every add is ignored, and adds past the count are dropped.
        if (m_SubResours == null && iSubResourceCount > 0)
        {
            m_SubResours = new UserResourceBase[iSubResourceCount];
            m_iSubResourceIndex = 0;
        }

        if (m_SubResours != null && m_iSubResourceIndex < m_SubResours.Length)
        {
            m_SubResours[m_iSubResourceIndex] = subResource;
            ++m_iSubResourceIndex;
        }
    }
}
