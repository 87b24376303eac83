/*
 * Edits level-select background decorations as textured quads, built from a sprite atlas under one
 * root object, and then bakes them. Editing adds parts named sprite@id. FinishEditing records each
 * part's name, sprite, position and scale in ListInfo, merges the parts with CombineChildren and
 * destroys the separate objects. EnterIntoEditMode destroys the baked root and rebuilds editable
 * parts from ListInfo, so the two calls switch between baked and editable states.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelectBgEditorScript : MonoBehaviour {

    /// <summary>
    /// Counter appended to new part names after '@'. It advances only when a texture was found.
    /// </summary>
    public int decouid = 0;
	// Use this for initialization
	public void Start () {
        
         sharedmaterial =  Singleton<InputOutputMG>.Ins.LoadMaterial("ReservedResource/Materials/SharedDecorationMaterial");
	}
	
    /// <summary>
    /// Refreshes spriteSheetsToSel from the atlas named by spritesheet. With a null sheet name it
    /// returns the previous list, which may itself be null.
    /// </summary>
    public string[] GetAllNames()
    {
        if (spritesheet != null)
        {
            spriteSheetsToSel = Singleton<TextureAtlasMG>.Ins.getAllSpriteNames(spritesheet);
        }

        return spriteSheetsToSel;
    }

    public string spritesheet = "UILevelBackground";
    /// <summary>
    /// Index into spriteSheetsToSel used by AddOneDecoration. GetAllNames must have filled the
    /// list, and the index must be in range.
    /// </summary>
    public int lastChoosed=1;
    public Material sharedmaterial;
    public string[] spriteSheetsToSel ;
    public GameObject rootDeco;
    List<GameObject> ListToDelete = new List<GameObject>();
     class _DecoInfo
    {
        public string name;
        public Vector3  localPos;
        public Vector3  localSc;
        public string spriteName;
    }
     List<_DecoInfo>  ListInfo = new List<_DecoInfo>();
   public  List<GameObject> ListDecoration = new List<GameObject>();

   /// <summary>
   /// Rebuilds one saved part with its stored name, position and scale. If the sprite is not found
   /// in the atlas, no GameObject is created for it.
   /// </summary>
   void _AddOneDeco(_DecoInfo info)
    {
        if (rootDeco == null)
        {
            rootDeco = new GameObject("Root Deco");
            rootDeco.transform.parent = transform;
            rootDeco.transform.localScale = new Vector3(1f, 1f, 1f);
            // Rebuilt decorations sit under a root at the origin, as AddOneDecoration creates it.
            rootDeco.transform.localPosition = new Vector3(0f, 0f, 0f);
            rootDeco.layer = LayerMask.NameToLayer("UILayer");
        }
        string spritename =info.spriteName;
        var tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(spritename, spritesheet);
        if (tex != null)
        {
            GameObject decorationPart = new GameObject(info.name);
            Mesh mesh01 = new Mesh();
            MeshFilter meshFilter = decorationPart.AddComponent<MeshFilter>();
            MeshRenderer meshRender = decorationPart.AddComponent<MeshRenderer>(); 
            meshFilter.mesh = mesh01;
            meshRender.material = sharedmaterial;
          
            // Every part uses sharedmaterial, and its mainTexture is set to this part's atlas
            // texture.
            sharedmaterial.mainTexture = tex.attachedTexture;
            mesh01.vertices = tex.getMeshVertices();
            mesh01.uv = tex.getUv();
            // The two triangles 0-1-2 and 0-2-3 form a quad from the vertices the atlas texture
            // supplies.
            mesh01.triangles = new int[] {0, 1, 2,0, 2, 3 };
         
                decorationPart.transform.parent = rootDeco.transform;
                decorationPart.transform.localPosition = info.localPos;
                decorationPart.transform.localScale = info.localSc;
                decorationPart.layer = LayerMask.NameToLayer("UILayer");
                ListDecoration.Add(decorationPart);
        }
    }
    public void AddOneDecoration()
    {
        if (rootDeco == null)
        {
            rootDeco = new GameObject("Root Deco");
            rootDeco.transform.parent = transform;
            rootDeco.transform.localScale = new Vector3(1f, 1f, 1f);
            rootDeco.transform.localPosition = new Vector3(0f, 0f, 0f);
            rootDeco.layer = LayerMask.NameToLayer("UILayer");
        }
        string spritename =spriteSheetsToSel[lastChoosed];
        var tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(spritename, spritesheet);
        if (tex != null)
        {
            // FinishEditing takes the text before the first '@' as the sprite name when it saves
            // this part.
            GameObject decorationPart = new GameObject(spritename + "@" + decouid.ToString());
            Mesh mesh01 = new Mesh();
            MeshFilter meshFilter = decorationPart.AddComponent<MeshFilter>();
            MeshRenderer meshRender = decorationPart.AddComponent<MeshRenderer>(); 
            meshFilter.mesh = mesh01;
            meshRender.material = sharedmaterial;
          
                sharedmaterial.mainTexture = tex.attachedTexture;
                mesh01.vertices = tex.getMeshVertices();
                mesh01.uv = tex.getUv();
                mesh01.triangles = new int[] {0, 1, 2,0, 2, 3 };
                decouid++;
                decorationPart.transform.parent = rootDeco.transform;
                decorationPart.transform.localPosition = new Vector3(480f, 320f, -10f);
                decorationPart.transform.localScale = new Vector3(1f, 1f, 1f);
                decorationPart.layer = LayerMask.NameToLayer("UILayer");
                ListDecoration.Add(decorationPart);
        }
    }

    /// <summary>
    /// Only queues the object. clear() destroys it later, which lets FinishEditing queue parts
    /// while still iterating ListDecoration, where removing them directly would throw
    /// InvalidOperationException.
    /// </summary>
    public void DeleteOneDecoration(GameObject  go)
    {

        ListToDelete.Add(go);
    }
 
    /// <summary>
    /// Destroys every queued object at once, removes each from ListDecoration, then empties the
    /// queue.
    /// </summary>
    public void clear()
    {
        ListToDelete.ForEach((go) =>
            {

                GameObject.DestroyImmediate(go);
                ListDecoration.Remove(go);
            });
        ListToDelete.Clear();
    }

    /// <summary>
    /// Does nothing without a root. ListInfo is rebuilt from scratch, so only parts currently in
    /// ListDecoration survive a later EnterIntoEditMode.
    /// </summary>
    public void FinishEditing()
    {
        if (rootDeco == null) return;
              
        ListInfo.Clear();
        foreach (var p in ListDecoration)
        {
            _DecoInfo info = new _DecoInfo();
            info.name = p.name;
            
            string[] splitName = p.name.Split('@');
            info.spriteName = splitName[0];
            info.localSc = p.transform.localScale;
            info.localPos = p.transform.localPosition;
            
            ListInfo.Add(info);
            DeleteOneDecoration(p);
        }

        CombineChildren com = rootDeco.GetComponent<CombineChildren>();
        if (com == null)
        {
            com = rootDeco.AddComponent<CombineChildren>();
        }
        // Combining runs while the separate parts still exist. clear() then destroys them, leaving
        // ListDecoration empty.
        com.startCombine();

        clear();
    }

    /// <summary>
    /// Needs both saved info and an existing root. Destroying the root removes the baked result,
    /// and because a destroyed Unity object compares equal to null, _AddOneDeco creates a fresh
    /// root for the rebuilt parts.
    /// </summary>
    public void  EnterIntoEditMode()
    {
        if (ListInfo.Count == 0)
        {
            return;
        }
        if (rootDeco == null) return;
		
        GameObject.DestroyImmediate(rootDeco);

        foreach (var p in ListInfo)
        {

            _AddOneDeco(p);
        }
    }
}
