using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
/// <summary>
/// Loads text-described resource objects by reflection and caches them by file name, and shares
/// materials by shader name and texture. Init must be called before the static Instance returns
/// anything. Each file starts with a tag and a class name. The recursive LoadResource creates that
/// class and assigns public fields by name until EndClass. Nested BeginClass blocks become
/// sub-resources of their parent.
/// </summary>
public class UserResourceManager
{
    private static UserResourceManager m_Instance;
    private Dictionary<string, UserResourceBase> m_Resources = new Dictionary<string, UserResourceBase>();
    private List<Material> m_Materials = new List<Material>();

    public static UserResourceManager Instance
    {
        get
        {
            return m_Instance;
        }
    }

    public void Init()
    {
        m_Instance = this;
    }

    public void Release()
    {
        m_Resources.Clear();
        // Clears both caches, so later loads read files again and later material requests build
        // new materials.
        m_Materials.Clear();
    }

    public RenderElement CreateElement(UserResourceBase userRes, bool bStatic)
    {
        RenderElement renderElement = userRes.CreateRenderElement(bStatic);
        return renderElement;
    }

    public Material CreateMaterial(string shaderName, string textureName)
    {
        string strTextureName = string.Empty;
        // A four-character extension is stripped, so "hero.png" loads "hero". Names of four
        // characters or fewer are used as given.
        if (textureName.Length > 4 && textureName[textureName.Length - 4] == '.')
        {
            strTextureName = textureName.Substring(0, textureName.Length - 4);
        }
        else
        {
            strTextureName = textureName;
        }
        Texture2D tex = Singleton<InputOutputMG>.Ins.LoadTexture2D(strTextureName);
        for (int i = 0; i < m_Materials.Count; ++i)
        {
            // A material is reused only if its name equals the shader name and it holds the very
            // same texture object.
            if (m_Materials[i].name == shaderName && m_Materials[i].GetTexture("_MainTex") == tex)
            {
                return m_Materials[i];
            }
        }

        Material material = new Material(Shader.Find(shaderName));
        material.name = shaderName;
        material.SetTexture("_MainTex", tex);
        // The V scale of -1 flips the texture vertically.
        material.mainTextureScale = new Vector2(1f, -1f);
        m_Materials.Add(material);
        return material;
    }

    /// <summary>
    /// Reads iArrayCount elements of the field's array type and assigns the new array. Array types
    /// other than the six listed leave the field untouched, and the stream is not advanced past
    /// their data.
    /// </summary>
    private void ReadArrayFields(UserResourceBase res, FieldInfo fi, int iArrayCount, Type arrayType, StringReadStream rs)
    {
        if (arrayType == typeof(Vector3[]))
        {
            Vector3[] fVal = new Vector3[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                rs.Serialize(ref fVal[i]);
            }
            fi.SetValue(res, fVal);
        }
        else if (arrayType == typeof(int[]))
        {
            int[] fVal = new int[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                rs.Serialize(ref fVal[i]);
            }
            fi.SetValue(res, fVal);
        }
        else if (arrayType == typeof(float[]))
        {
            float[] fVal = new float[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                rs.Serialize(ref fVal[i]);
            }
            fi.SetValue(res, fVal);
        }
        else if (arrayType == typeof(Color32[]))
        {
            Color32[] fVal = new Color32[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                rs.Serialize(ref fVal[i]);
            }
            fi.SetValue(res, fVal);
        }
        else if (arrayType == typeof(Vector2[]))
        {
            Vector2[] fVal = new Vector2[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                rs.Serialize(ref fVal[i]);
            }
            fi.SetValue(res, fVal);
        }
        else if (arrayType == typeof(string[]))
        {
            string[] fVal = new string[iArrayCount];
            for (int i = 0; i < iArrayCount; ++i)
            {
                fVal[i] = rs.ReadSimpleString();
            }
            fi.SetValue(res, fVal);
        }
    }

    private UserResourceBase LoadResource(UserResourceBase pParentResource, string resourceClass, StringReadStream rs)
    {
        // The class name is resolved ignoring case, without throwing. An unknown name yields null.
        Type type = Type.GetType(resourceClass, false, true);
        if (type == null)
        {
            return null;
        }

        UserResourceBase res = Activator.CreateInstance(type) as UserResourceBase;
        BindingFlags bind = BindingFlags.Public | BindingFlags.Instance;
        while (!rs.End())
        {
            string str = rs.ReadSimpleString('=');
            // The nested object's class name follows on the same entry. Its return value is not
            // kept here because the recursive call attaches it to res itself.
            if (string.Compare(str, "BeginClass") == 0)
            {
                LoadResource(res, rs.ReadString(StringReadStream.s_chDefaultTage), rs);
            }
            else if (string.Compare(str, "EndClass") == 0)
            {
                rs.ReadString(StringReadStream.s_chDefaultTage);
                break;
            }
            else
            {
                // Every other key is taken as the name of a public instance field on the
                // resource's class.
                FieldInfo fi = type.GetField(str, bind);

                if (fi.FieldType.IsArray)
                {
                    // Arrays are stored as an element count followed by the elements.
                    int iCount = 0;
                    rs.Serialize(ref iCount);
                    ReadArrayFields(res, fi, iCount, fi.FieldType, rs);
                }
                else
                {
                    fi.SetValue(res, rs.ReadObject(fi.FieldType, StringReadStream.s_chDefaultTage));
                }
            }
        }
        // PostLoad runs after all fields and sub-resources are read, and before the object is
        // attached to its parent.
        res.PostLoad();
        if (pParentResource != null)
        {
            pParentResource.AddSubResource(res);
        }
        return res;
    }

    public UserResourceBase LoadResource(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return null;
        }

        // Repeated loads of the same file return the cached object. Failed loads are not cached,
        // so they are tried again each time.
        if (m_Resources.ContainsKey(fileName))
        {
            return m_Resources[fileName];
        }

        string body = Singleton<InputOutputMG>.Ins.LoadText(fileName);
        if (string.IsNullOrEmpty(body))
        {
            return null;
        }

        StringReadStream rs = new StringReadStream(body, 0);

        // The header tag before '=' is read only to check that one exists. The class name follows.
        string tage = rs.ReadString('=');

        if (tage == null)
        {
            return null;
        }

        string resourceClass = rs.ReadString(StringReadStream.s_chDefaultTage);
        UserResourceBase res = LoadResource(null, resourceClass, rs);
        if (res != null)
        {
            m_Resources.Add(fileName, res);
        }
        return res;
    }
}
