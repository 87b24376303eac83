using UnityEngine;
using Config;
using Cmd;
using Data.MsgBoxDataDefine;
using Data;
using Data.MercenaryDataDefine;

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
