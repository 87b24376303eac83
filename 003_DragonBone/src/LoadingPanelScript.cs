/*
 * Shows a loading panel that survives scene loads, with a random background image. Play creates
 * the panel once and reuses it; Stop destroys it so the next Play loads it again.
 */
using System;
using UnityEngine;

public class LoadingPanelScript : MonoBehaviour
{
    public bool m_bRun;

    public UITexture BGTexture;

    public static GameObject _Obj;

    public static LoadingPanelScript Play()
    {
        if (null == LoadingPanelScript._Obj)
        {
            // The loaded prefab reference is replaced by its instance, so _Obj holds the live
            // panel.
            LoadingPanelScript._Obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LoadPanel/LoadingPanel") as GameObject;
            LoadingPanelScript._Obj = UnityEngine.Object.Instantiate(LoadingPanelScript._Obj) as GameObject;

            UnityEngine.Object.DontDestroyOnLoad(LoadingPanelScript._Obj);
            LoadingPanelScript._Obj.name = "LoadingPanel";
        }
        // m_bRun is set and the object activated on every Play, including reuse.
        LoadingPanelScript componentInChildren = LoadingPanelScript._Obj.GetComponentInChildren<LoadingPanelScript>();
        componentInChildren.m_bRun = true;
        componentInChildren.gameObject.SetActive(true);
        return componentInChildren;
    }

    public static void Stop()
    {
        if (null == LoadingPanelScript._Obj)
        {
            return;
        }
        UnityEngine.Object.Destroy(LoadingPanelScript._Obj);
        LoadingPanelScript._Obj = null;
    }

    private void Start()
    {
        this.RandomBGTexture();
    }

    private void RandomBGTexture()
    {
        // NGUITools.RandomRange includes both ends: LoadingImageNum 5 picks 1 to 5, and 3 gives
        // loadingimage_03 since D2 pads to two digits.
        int round = NGUITools.RandomRange(1, int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LoadingImageNum").Value));
        string fileName = "loadingimage_" + string.Format("{0:D2}", round).ToString();
        TexTexture textureByWholeFile = Singleton<TextureAtlasMG>.Ins.getTextureByWholeFile(fileName, "LoadingImage/");
        if (textureByWholeFile != null)
        {
            textureByWholeFile.setUITexture(this.BGTexture);
        }
    }
}
