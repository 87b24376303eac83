/*
 * Publishes the inspector-set version on Awake: copies Version and SubVersion into static fields,
 * logs them, and passes the platform and both values to the resource manager.
 */
using UnityEngine;

public class VersionNsLogic : MonoBehaviour 
{	
	public string platform ;
	public string Version;	
	public int SubVersion;
    public static string s_BigVersion;
    public static int s_subVersion;
	void Awake()
	{
        s_BigVersion = Version;
        s_subVersion = SubVersion;
	    DebugEx.PDebug("DefaultVersion " + Version + "." + SubVersion);
		DynamicResourceMG.Ins.SetVersionNs(platform, Version, SubVersion);

	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
