using UnityEngine;
using Cmd;

public class TestStoreUI : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
        // Texture atlases are set up before the UI factory loads its prefab paths.
        Singleton<TextureAtlasMG>.Ins.initializeSingleton();
        UiFactory.Ins.InitPrefabPath();
    }
	
	// Update is called once per frame
	void Update () 
    {
	}
}
