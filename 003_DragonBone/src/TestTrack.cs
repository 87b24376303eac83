/*
 * Sets up the mesh factory, effect manager and resource manager, then loads two particle effects
 * from test data and creates their render elements, all in Start.
 */
using UnityEngine;

public class TestTrack : MonoBehaviour 
{

    MeshFactory                         m_MeshFactory;
    EffectManager                       m_EffectManager;
    UserResourceManager                 m_ResourceManager;

	// Use this for initialization
	void Start () 
    {
        m_MeshFactory = new MeshFactory();
        // Each manager is created and given Init before the effect loads below.
        m_MeshFactory.Init();

        m_EffectManager = new EffectManager();
        m_EffectManager.Init();

        m_ResourceManager = new UserResourceManager();
        m_ResourceManager.Init();

        // The "as" cast gives null when the loaded resource is not an EffectResource, and the call
        // on the next line would then throw.
        EffectResource effect_res = UserResourceManager.Instance.LoadResource("TestData/Particle/SceneBlueRay") as EffectResource;
        effect_res.CreateRenderElement(false);

        EffectResource fireEff = UserResourceManager.Instance.LoadResource("TestData/Particle/Fire") as EffectResource;
        fireEff.CreateRenderElement(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
