/*
 * Plays a list of sprite frames back and forth on the quad that MeshObject sets up, swapping the
 * shown texture at a fixed rate. Start derives the frame delay and shows the first frame. Update
 * advances the index and calls ShowFile, which caches loaded textures by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class FrameMesh : MeshObject
{
    /// <summary>
    /// Must hold at least one name, because Start reads element 0 and takes the frame count from
    /// its size.
    /// </summary>
    public List<string> m_TextureNameList = new List<string>();
    /// <summary>
    /// Only successful loads are stored, so a name that failed to load is requested again next
    /// time.
    /// </summary>
    public Dictionary<string, TexTexture> m_SpriteDic = new Dictionary<string,TexTexture>();
    public string m_strSheetPath;
    /// <summary>
    /// Step of +1 or -1, flipped at either end to make playback bounce.
    /// </summary>
    private int m_AddValue = 1;
    private int m_iIndex = 0;
    private int m_iMaxFrame = 4;
    private float m_Interval = 0.0f;
    public float m_FPS = 5.0f;
    private float m_fCoolDelay = 1.0f;
    public bool m_bLoop = true;
    void Start()
    {
        m_iIndex = 0;
        m_Interval = 0.0f;
        // Example: 5 FPS gives 0.2 s per frame.
        m_fCoolDelay = 1.0f / m_FPS;
        m_iMaxFrame = m_TextureNameList.Count;

        ShowFile(m_TextureNameList[0], m_strSheetPath);
    }

    /// <summary>
    /// With four frames the index runs 0,1,2,3,2,1,0,1… because the step flips on reaching 3 and 0.
    /// The timer resets to 0, so time beyond the delay is dropped.
    /// </summary>
    void Update()
    {
        m_Interval += Time.deltaTime;
        if (m_Interval > m_fCoolDelay)
        {
            m_iIndex += m_AddValue;

            if (m_iIndex > m_iMaxFrame - 1)
            {
                DebugEx.Error("Error Carry On !");
            }
            else if (m_iIndex == m_iMaxFrame - 1 || m_iIndex == 0)
            {
                m_AddValue *= -1;
            }

            m_Interval = 0;
            ShowFile(m_TextureNameList[m_iIndex], m_strSheetPath);
        }
    }

    /// <summary>
    /// Same as MeshObject.ShowFile, but it checks m_SpriteDic first, so each frame's texture is
    /// fetched from TextureAtlasMG only once.
    /// </summary>
    public override void ShowFile(string strName, string strSheet = null)
    {
        TexTexture tSpTexture = null;
        if (!m_SpriteDic.ContainsKey(strName))
        {
            if (strSheet == null)
            {
                tSpTexture = Singleton<TextureAtlasMG>.Ins.getTextureByWholeFile(strName, null);
            }
            else
            {
                tSpTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(strName, strSheet, null);
            }

            if( tSpTexture == null )
            {
                DebugEx.Error("Failed Load " + strName);
            }
            else
            {
                m_SpriteDic.Add(strName, tSpTexture);
            }
        }
        else
        {
            tSpTexture = m_SpriteDic[strName];
        }

        if( m_Filter.renderer.sharedMaterial != tSpTexture.attachedMaterial)
        {
            SetMaterial(tSpTexture.attachedMaterial);
        }

        Rect tUV = new Rect(tSpTexture.startX, tSpTexture.startY, tSpTexture.width, tSpTexture.height);

        Rect tShowRect = new Rect(-0.5f * tUV.width, -0.5f * tUV.height, tUV.width, tUV.height);

        SetMesh(CreateMesh(tSpTexture.attachedTexture, tUV, tShowRect));
    }
}
