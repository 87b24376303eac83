/*
 * Moves the game into role select. It preloads the Animation asset bundle and loads SC_RoleSelect.
 * It then waits until three Role_Select_Finish_Load reports have been counted, optionally hides
 * the intro panels, and broadcasts Tutorial_Enter_Finish.
 */
using System;
using System.Collections;
using UnityEngine;

public class RoleSelectGameState : iGameState
{
    /// <summary>
    /// Counts Role_Select_Finish_Load reports; the listener that raises it is added in Awake.
    /// </summary>
    private int load;
    public RoleSelectGameState()
        : base()
    {
    }

    public void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Select_Finish_Load, _OnFinishLoad);
    }

    private void _OnFinishLoad()
    {
        load++;
    }

    public override IEnumerator InState(System.Object addtionalInfo = null)
    {
        LoadingPanelScript.Play();

        // 将Animation资源预加载放在进来的时候
        yield return AssetBundleMG.Ins.StartCoroutine("PreloadAssetBundle", "Animation");

        AsyncOperation async = Application.LoadLevelAsync("SC_RoleSelect");

        yield return async;

        // Continues only after three reports have arrived.
        while (load < 3)
        {
            yield return null;
        }

        // The unboxing cast runs only when addtionalInfo is a boxed int. A null value is skipped.
        if (addtionalInfo is int && (int)addtionalInfo == 111)
        {
            GameObject go = GameObject.Find("BlackAndIntro");
            // GameObject.Find returns only active objects, so this throws if BlackAndIntro is not
            // found.
            go.SetActive(false);
            go = GameObject.Find("RoleSelectPanel");
            go.SetActive(false);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Tutorial_Enter_Finish);
        LoadingPanelScript.Stop();
    }

    public override IEnumerator OutState()
    {
        yield return null;
    }
}
