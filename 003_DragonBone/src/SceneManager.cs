/*
 * Manages a level's scene. It builds the SceneObjectRoot and TriggerRoot nodes, turns the level
 * XML into image and prefab render elements spread over several frames, and forwards loading,
 * unloading and combat events to a TriggerManager and to registered ISceneClient objects.
 * LoadScene first unloads any scene still named, then records the new name, starts the loading
 * coroutine and notifies the clients and the triggers. UnloadScene destroys the root, clears the
 * name, and asks Unity to drop unused assets. The class also keeps two lazily built black mask
 * sprites, a blocking collider on the UI root, and lookups of the widest background image.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using System.Security;

public class SceneManager : iCombatLogic
{
    //------------------------------
    //Singleton
    //------------------------------
    private static SceneManager instance;				//本体

    /// <summary>
    /// Builds or finds the manager on first access; every later access reuses the cached instance.
    /// </summary>
    public static SceneManager Ins					//instance 属性访问器
    {
        get
        {
            if (instance == null)
            {
                instance = CreateSceneManager();
            }

            return instance;
        }
    }

    /// <summary>
    /// Reuses the GameObject named "Scene Manager" if one exists. Init runs only when the component
    /// had to be added, so an already present component keeps its roots unchanged.
    /// </summary>
    public static SceneManager CreateSceneManager()             //创造SceneManager 脚本挂载到scene 根
    {
        GameObject manager = GameObject.Find("Scene Manager");
        if (manager == null) { manager = new GameObject("Scene Manager"); }

        instance = manager.GetComponentInChildren<SceneManager>();
        if (instance == null)
        {
            instance = manager.AddComponent<SceneManager>();
            instance.Init();
        }

        return instance;
    }

	//------------------------------
	//Public Members
	//------------------------------
	private GameObject m_SceneObjectRoot ;                                                     //SceneObject 根节点
	private GameObject m_EffectObjectRoot ;
    private List<ISceneClient> m_SceneClients = new List<ISceneClient>();                      //SceneClient 链表
    private TriggerManager m_TriggerManager;
	public int m_iRoomCount =0;																	//关卡的房子数量 用于摄像机左右边界的确定
    private int m_iSceneID;
    private string m_SceneName=string.Empty;													//场景名称

    public int SceneID
    {
        get { return m_iSceneID; }
        set { m_iSceneID = value; }
    }

	//------------------------------
    //cal the scene unit
	//world size * scale/ pixels = scale 
	//------------------------------
	public float GetUnitsPerPixel(Camera cam, Vector3 vPos)
    {
        // Returns screen pixels per world unit. In the orthographic case, half the screen height
        // spans orthographicSize units: a 768-pixel-high screen with size 5 gives 76.8.
        if (cam.isOrthoGraphic)
        {//2D正交投影
            return Screen.height * 0.5f / cam.orthographicSize;
        }
        else
        {
			//透视投影
			Plane plane = new Plane(cam.transform.forward, cam.transform.position);

			//屏幕Y为1和0的两个点的平面距离
			float dist = plane.GetDistanceToPoint(vPos);
			// Perspective case: two screen points one pixel apart vertically are projected at the
			// target's depth, so the reciprocal of their world distance gives pixels per world
			// unit at that depth.
			Vector3 v1 = cam.ScreenToWorldPoint(new Vector3(0f, 1f, dist));
			Vector3 v2 = cam.ScreenToWorldPoint(new Vector3(0f, 0f, dist));
			float unit = 1.0f/Vector3.Distance(v1, v2);
			return unit;
        }
	}
	
	//create an effect object with component added
    public Component AddEffectComponent(System.Type t, string componentName)
	{
		// Effect objects get their own root, built on first use. It is separate from
		// SceneObjectRoot, so Release does not destroy them.
		if(m_EffectObjectRoot==null)
		{
			m_EffectObjectRoot = new GameObject("EffectObjectRoot");
			m_EffectObjectRoot.isStatic = true;
		}
        GameObject go = new GameObject();
        go.name = componentName;
        Component comp = go.AddComponent(t);
		go.transform.parent = m_EffectObjectRoot.transform;

        if (comp != null)
        {
            comp.name = componentName;
        }
        return comp;
    }
	
    //黑幕截断命令 索引0特殊渐变命令对象 索引1用于镜头切换的黑幕
    private GameObject[] m_SceneMask = new GameObject[2];

	//获取黑幕的高度
    public float GetSceneMaskHeight()
    {
        // Full height is twice the sprite's world half-extent. Only slot 0 is checked; if it has
        // no mask yet, a fixed 2048 is returned.
        if (m_SceneMask[0] != null)
        return (m_SceneMask[0].GetComponent<SpriteRenderer>().bounds.extents.y * 2);
        return 2048f;
    }
	//分配层
    public void SetSceneMaskLayer(int iIndex,bool bUILayer)
    {
        if (m_SceneMask[iIndex] != null)
        {
            m_SceneMask[iIndex].layer = bUILayer ? LayerMask.NameToLayer("UILayer") : LayerMask.NameToLayer("Default"); 
        }
    }
	
		
    //设置黑幕的显示
    public void SetSceneMaskVisible(int iIndex, bool bVisible)
    {
        if (m_SceneMask[iIndex] == null)
        {		//构造个黑幕实例	
		   // The mask starts fully transparent, with sorting order 2000 and a 4096 scale. It stays
		   // invisible until SetSceneMaskAlpha raises its alpha.
		   m_SceneMask[iIndex] = new GameObject("Plane");
		   SpriteRenderer renderer = m_SceneMask[iIndex].AddComponent<SpriteRenderer>();
	       renderer.sprite = Resources.Load("ReservedResource/Level/SceneBlackMaskImage", typeof(Sprite)) as Sprite;
	       renderer.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
           renderer.sortingOrder = 2000;

		   //position
		   m_SceneMask[iIndex].transform.localPosition = new Vector3(0, 0, 0);
           m_SceneMask[iIndex].transform.localScale = new Vector3(4096, 4096, 1);
        }
        m_SceneMask[iIndex].SetActive(bVisible);
    }

    private BoxCollider m_SceneCollider;		//对应黑幕的碰撞体控制太  渐变时碰撞体关闭
    public void SetSceneBlock(bool bEnabled)
    {
        // The collider is added once, to the object named "UI Root (2D)". If that object is
        // missing, nothing is built and the call has no effect; a later call tries again.
        if (m_SceneCollider == null)
        {
            GameObject root = GameObject.Find("UI Root (2D)");
            if (root != null)
            {
                m_SceneCollider = root.AddComponent<BoxCollider>();
                m_SceneCollider.size = new Vector3(4096, 4096, 1);
                m_SceneCollider.center = new Vector3(0, 0, 0);
            }
        }
        if (m_SceneCollider != null)
        {
            m_SceneCollider.enabled = bEnabled;
        }
    }
	
	//设置黑幕的y轴与荧幕的对应关系  
    public void SetSceneMaskYValue(int iIndex, float fY)
    {
        if (m_SceneMask[iIndex] != null)
        {
            Vector3 vPos = m_SceneMask[iIndex].transform.localPosition;
            vPos.y = fY;
            m_SceneMask[iIndex].transform.localPosition = vPos;
        }
    }
	
   //设置黑幕的渐变 
    public void SetSceneMaskAlpha(int iIndex, float fAlpha)
    {
        if (m_SceneMask[iIndex] != null)
        {
            m_SceneMask[iIndex].GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f, 1.0f, fAlpha);
        }
    }
	
    public int GetRoomCount() { return m_iRoomCount; }							//获取关卡房子数量
	
	// 返回一个列表重复出怪， 根据这个配置动态生成stage  参数出怪起点和出怪
	public List<int> GetProduceMonsterIDs(int iStartWave, int iWaveCount) 
	{
		// Relies on Init having set m_TriggerManager, which is assigned nowhere else.
		return m_TriggerManager.GetProduceMonsterIDs(iStartWave, iWaveCount);
	}
    //---------------------------------------------------------------------------------------------------------
	//读取场景脚本
	public IEnumerator LoadSceneObjectsWithName(string fileName)
    {
		// Runs as the coroutine that LoadScene starts. If no XML text comes back, no elements are
		// built, but isLoaded is still set at the end.
		string xmlFile = InputOutputMG.Ins.LoadLevelXml(fileName); 
		if(xmlFile != null)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(stSceneObjects));
            StringReader stringReader = new StringReader(xmlFile);
            XmlTextReader xmlReader = new XmlTextReader(stringReader);
            // With no resolver, external entities referenced by the level XML are not fetched.
            xmlReader.XmlResolver = null;
            stSceneObjects sceneObjects = (stSceneObjects)serializer.Deserialize(xmlReader) as stSceneObjects ;		
            xmlReader.Close();
            stringReader.Close();
            // StartCoroutine runs this method synchronously up to its first yield, so the room
            // count is already set when LoadScene returns.
            m_iRoomCount = sceneObjects.iRoomCount;

            if (sceneObjects.imageObject != null)
            {
                for (int i = 0; i < sceneObjects.imageObject.Length; i++)
                {
                    // Yields one frame before each element, spreading creation across frames. For
                    // example, 3 images and 2 prefabs take 5 yields, and isLoaded is set in the
                    // frame that builds the last prefab.
                    yield return null;
                    // Index-based names such as ImageObject0 and ImageObject1 keep names unique
                    // within one load, and FindSceneComponent can look them up.
                    ImageRenderElement imageObject = AddSceneComponent(typeof(ImageRenderElement), "ImageObject" + i) as ImageRenderElement;
                    if (imageObject != null)
                    {
						imageObject.Init(sceneObjects.imageObject[i]);	    //初始化image对象 
                    }
                }
            }

            if (sceneObjects.prefabObjects != null)
            {
                for (int i = 0; i < sceneObjects.prefabObjects.Length; i++)
                {
                    yield return null;
                    PrefabRenderElement pf = AddSceneComponent(typeof(PrefabRenderElement), "prefabObject" + i) as PrefabRenderElement;
                    if (pf != null)
                    {
                        pf.Init(sceneObjects.prefabObjects[i]);
                    }
                }
            }
		}
        LevelMG.Ins.isLoaded = true;
	}
	//------------------------------------------------------------------------------------------------------

    public Texture2D GetBejingTexture()
    {
        GameObject beijingGo = FindBeijingGo();
         if (beijingGo != null)
         {
             ImageRenderElement renderElement = beijingGo.GetComponentInChildren<ImageRenderElement>();
			  if (renderElement != null)
		    	{
		            return renderElement.m_Image;
				}
		    }
		 return null;
    }

	//寻找背景组件
    public GameObject FindBeijingGo()
    {
		// Only direct children named "beijing" count. The child with the largest m_iTilingX wins,
		// a tie keeps the earlier child, and a background whose m_iTilingX is 0 or less is never
		// chosen.
		GameObject sceneObjectRoot = GameObject.Find("SceneObjectRoot");
        if (sceneObjectRoot == null)
        {
           return null;
        }
        int iTilingXMax = 0;
        GameObject retGo = null;
        for (int i = 0; i < sceneObjectRoot.transform.childCount; i++)
        {
            GameObject child = sceneObjectRoot.transform.GetChild(i).gameObject;
			if (child.name == "beijing")
            {
                ImageRenderElement renderElement = child.GetComponentInChildren<ImageRenderElement>();
                if (renderElement.m_iTilingX > iTilingXMax)
                {
                    iTilingXMax = renderElement.m_iTilingX;
                    retGo = child;
                }
            }
        }
        return retGo;
    }
	//获取背景包围盒
    public void GetBejingBounds(ref Vector3 vBoundMin, ref Vector3 vBoundMax)
    {
        // If no background or render element is found, the ref bounds are left untouched, so
        // callers keep whatever values they passed in.
        GameObject beijingGo = FindBeijingGo();
		if(beijingGo!=null)
		{
			ImageRenderElement renderElement = beijingGo.GetComponentInChildren<ImageRenderElement>();
	    	if(renderElement!=null)
			{
				renderElement.GetBounds(ref vBoundMin, ref vBoundMax);
			}
		}
    }
	
    //---------------------------------------------------------------------------------------------------------
	
	//初始SceneObjectRoot和 TriggerRoot
    public void Init()
    {
		//构造场景根节点
		m_SceneObjectRoot = GameObject.Find("SceneObjectRoot");
        // Existing roots are found by name before any are created, so repeated calls reuse them.
        // Only a newly made SceneObjectRoot gets a LevelEffectManager.
        if (m_SceneObjectRoot == null)
        {
            m_SceneObjectRoot = new GameObject("SceneObjectRoot");
            m_SceneObjectRoot.AddComponent<LevelEffectManager>();
            m_SceneObjectRoot.isStatic = false;
        }

		//构造触发放根节点
		GameObject triggerRoot = GameObject.Find ("TriggerRoot");
		if (triggerRoot == null) 
		{
			triggerRoot = new GameObject("TriggerRoot");
		}
		// A TriggerManager is added only if none already exists under TriggerRoot.
		m_TriggerManager = triggerRoot.GetComponentInChildren<TriggerManager>();
        if (m_TriggerManager == null)
        {
			m_TriggerManager = triggerRoot.AddComponent<TriggerManager>();
        }
	}

    public string SceneName 
	{ 
		get { return m_SceneName; } 
	}

	//-------------------------------------------------- 消息接收函数
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
		//传递消息到所有子管理实例
		if(m_TriggerManager!=null)
		{
        	// Events go only to the TriggerManager, not to scene clients. The method returns false
        	// whatever the trigger manager does.
        	m_TriggerManager.OnRecvEvent(eventName, targetid, data,onfinish);
		}
        return false;
    }
	//----------------------------------------------------------- manipula trigger member 
	public void EndlessLevel(bool bEndless)				//设置为无尽
	{
		// Like the next method, this writes straight to the TriggerManager, so Init must have run
		// first.
		m_TriggerManager.EndlessLevel = bEndless;
	}
	
	public void RandOrderProduceMonster(bool bRandOrder) //随机出怪
	{
			m_TriggerManager.RandOrderProduceMonster = bRandOrder;
	}


    //------------------------------------------------------------ manipulate sceneclient 
	//添加场景客户端
    public bool AddSceneClient(ISceneClient client)
    {
        // Duplicate registrations are ignored; true is returned either way, as RemoveSceneClient
        // does even for a client that was never added.
        if (!m_SceneClients.Contains(client))
        {
            m_SceneClients.Add(client);
        }
        return true;
    }

	//移除场景客户端
    public bool RemoveSceneClient(ISceneClient client)
    {
        m_SceneClients.Remove(client);
        return true;
    }

	//载入场景
    public bool LoadScene(int iSceneID)
    {
        SceneID = iSceneID;
        // For example, ID 12 gives "Level/Xml/12/12", which is passed to the name-based overload
        // with parameter 0.
        string sceneName = "Level/Xml/" + iSceneID.ToString() + "/" + iSceneID.ToString() ;
        return LoadScene(sceneName, 0);
    }

	//地图载入
    public bool LoadScene(string sceneName, int iParameter)
    {
		//如果名称不为空 那么前一次场景卸载
		if (!string.IsNullOrEmpty(m_SceneName))
		{
			// A non-empty m_SceneName means a scene is loaded, so it is torn down first;
			// UnloadScene clears the name again.
			UnloadScene();
		}

		m_SceneName = sceneName;
        // Only the synchronous part of the coroutine runs here. Clients and triggers below
        // therefore hear about the new scene before all of its render elements exist.
        StartCoroutine("LoadSceneObjectsWithName", sceneName);

		//调用所有的客户端载入场景
		for(int i=0; i<m_SceneClients.Count; i++)
		{
        	m_SceneClients[i].LoadScene(m_SceneName,iParameter);
		}
        if (m_TriggerManager != null)
        {
            m_TriggerManager.LoadScene(sceneName, iParameter);
        }
        return true;
    }

	//地图卸载
    public bool UnloadScene()
    {
		//释放内部资源
        Release();
		//卸载所有内部管理实例
        if (m_TriggerManager != null)
        {
            m_TriggerManager.UnloadScene();
        }
		//重置名称字段
		m_SceneName = string.Empty;
		
		//客户端卸载
		for(int i=0; i<m_SceneClients.Count; i++)
		{
        	m_SceneClients[i].UnloadScene();
		}
		// Runs after the root and its elements are destroyed, so their assets are no longer
		// referenced when Unity unloads unused ones and a garbage collection is forced.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
        return true;
    }

	//释放根节点Object
    public void Release()
    {
        if(m_SceneObjectRoot!=null)
        {
            // Immediate destruction matters here: Init later finds the root by name, and a
            // deferred Destroy would let it find the dying object.
            GameObject.DestroyImmediate(m_SceneObjectRoot);
            m_SceneObjectRoot = null;
        }

    }
	
	//构造
	public Component AddSceneComponent(System.Type t, string componentName)
	{
		// After Release the root is null, so the first element of a new load rebuilds it through
		// Init.
		if(m_SceneObjectRoot==null)		// 如果根节点不存在 构造根节点
		{
			Init();
		}
		
		GameObject go = new GameObject();
        go.name = componentName;
        Component comp = go.AddComponent(t);     //构造出组件
		go.transform.parent = m_SceneObjectRoot.transform;  //为..组件添加父对象
		
		if (comp != null)
		{
			comp.name = componentName;
		}
		return comp;
	}
	
	//查找对象
    public Component FindSceneComponent(string Name)
    {
		// Searches every component under the root, inactive ones included, and returns the first
		// whose object name matches. That can be any component on the object, such as its
		// Transform, not necessarily the one AddSceneComponent added.
		Component[] transforms = m_SceneObjectRoot.GetComponentsInChildren(typeof(Component),true);
        foreach (Component t in transforms)
        {
			if(t.name == Name)
			{
				return t;
			}
        }
        return null;
    }
}
