// Stand-in for the Unity player (the host): does what the player does at launch. It sets the Application folders,
// builds the boot scene's objects that the scripts expect (Main, VersionNsLogic with its inspector values,
// "UI Root (2D)" with its Camera, the Localization) and those of the scenes loaded later (SC_Combat's), then runs frames at a fixed
// step until Application.Quit or a frame count.
//
//   Player [frames] [--root DIR] [--persistent DIR] [--step SECONDS] [--fast]
//          [--platform NAME] [--version VERSION] [--subversion N] [--click NAME]... [--drag FROM TO]... [--type INPUT TEXT]...
// Frames keep to the wall clock (one step each) unless --fast is given. Each --click is the player's tap on the
// GameObject of that name or path (as GameObject.Find takes it, e.g. StartGamePanel(Clone)/StartGameBtn; a name may
// end in #N for the N-th of the siblings of that name, Grid/Item(Clone)#2), in the given order, once it is shown and
// takes touches (e.g. --click VisitBtn --click StartGameBtn). Each --drag, in the same order, is a touch that goes
// down on FROM's screen position and moves to TO's, where it lifts (the first battle's drag of a hero to the marked
// spot). Each --type, in the same order, is the keyboard's TEXT in the
// UIInput of that name or path. The screen (every shown label's path and text) is printed before each
// tap or drag and at the end of a run with a frame count.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
    static int Main(string[] args)
    {
        int frames = 0;
        string root = null;
        string persistent = null;
        string platform = "Android";
        string version = "1.0";
        int subVersion = 0;
        bool realTime = true;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            string next = i + 1 < args.Length ? args[i + 1] : null;
            switch (a)
            {
                case "--root": root = next; i++; break;
                case "--persistent": persistent = next; i++; break;
                case "--step": EngineLoop.FrameTime = float.Parse(next, System.Globalization.CultureInfo.InvariantCulture); i++; break;
                case "--fast": realTime = false; break;
                case "--platform": platform = next; i++; break;
                case "--version": version = next; i++; break;
                case "--subversion": subVersion = int.Parse(next); i++; break;
                case "--click": HostInput.s_Taps.Enqueue(new[] { next }); i++; break;
                case "--drag": HostInput.s_Taps.Enqueue(new[] { next, i + 2 < args.Length ? args[i + 2] : null }); i += 2; break;
                case "--type": HostInput.s_Taps.Enqueue(new[] { next, i + 2 < args.Length ? args[i + 2] : "", null }); i += 2; break;
                default:
                    if (!int.TryParse(a, out frames))
                    {
                        Console.Error.WriteLine("usage: Player [frames] [--root DIR] [--persistent DIR] [--step SECONDS] [--fast] [--platform NAME] [--version VERSION] [--subversion N] [--click NAME]... [--drag FROM TO]...");
                        return 2;
                    }
                    break;
            }
        }

        root = Path.GetFullPath(root ?? FindRoot());
        string assets = Path.Combine(root, "003_DragonBone");
        persistent = Path.GetFullPath(persistent ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GamePlayer"));
        Directory.CreateDirectory(persistent);
        // As on a device, the program runs from its install folder, which holds the built StreamingAssets
        // (relative resource URLs such as platformStr's are read from there).
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        EngineLoop.SetPaths(persistent, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"), Path.Combine(assets, "Resources"));

        BuildBootScene(platform, version, subVersion);
        EngineLoop.Run(frames, realTime);
        if (frames > 0)
            HostInput.PrintScreen("at the end, frame " + Time.frameCount);
        return 0;
    }

    /// <summary>The checkout's root: the first folder upwards from here or from the program that holds Game.sln.</summary>
    static string FindRoot()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
        {
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
            {
                if (File.Exists(Path.Combine(d.FullName, "Game.sln")))
                    return d.FullName;
            }
        }
        return Directory.GetCurrentDirectory();
    }

    /// <summary>
    /// The boot scene: objects are built inactive, given their inspector values, then activated together,
    /// so every Awake sees its values, as when Unity loads a scene.
    /// </summary>
    public static void BuildBootScene(string platform, string version, int subVersion)
    {
        GameObject uiRoot = new GameObject("UI Root (2D)");
        uiRoot.SetActive(false);
        uiRoot.layer = LayerMask.NameToLayer("UI");
        uiRoot.AddComponent("UIRoot");
        GameObject cameraGo = new GameObject("Camera");
        cameraGo.layer = uiRoot.layer;
        cameraGo.transform.parent = uiRoot.transform;
        Camera camera = cameraGo.AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = 1f;
        cameraGo.AddComponent("UICamera");
        // The message boxes and warnings (MsgPanelScript) under the UI root, as in the scenes' UI roots.
        GameObject msgPanel = new GameObject("MsgPanel");
        msgPanel.transform.parent = uiRoot.transform;
        MsgPanelScript msgScript = msgPanel.AddComponent<MsgPanelScript>();
        msgScript.popupRoot = new GameObject("PopupRoot");
        msgScript.popupRoot.transform.parent = msgPanel.transform;
        msgScript.warningRoot = new GameObject("WarningRoot");
        msgScript.warningRoot.transform.parent = msgPanel.transform;

        GameObject versionGo = new GameObject("VersionNsLogic");
        versionGo.SetActive(false);
        Component versionNs = versionGo.AddComponent("VersionNsLogic");
        SetField(versionNs, "platform", platform);
        SetField(versionNs, "Version", version);
        SetField(versionNs, "SubVersion", subVersion);

        // The scene's Localization (the project's LocalizationConfig) with LocalizationConfigScript, which hands its keys
        // to the Localication table; kept over scene loads, as NGUI's Localization keeps itself.
        GameObject localizationGo = new GameObject("Localization");
        localizationGo.SetActive(false);
        localizationGo.AddComponent<LocalizationConfig>();
        localizationGo.AddComponent<LocalizationConfigScript>();
        UnityEngine.Object.DontDestroyOnLoad(localizationGo);

        GameObject mainGo = new GameObject("Main");
        mainGo.SetActive(false);
        mainGo.AddComponent("Main");
        if (HostInput.s_Taps.Count > 0)
            UnityEngine.Object.DontDestroyOnLoad(new GameObject("HostInput").AddComponent<HostInput>());

        uiRoot.SetActive(true);
        localizationGo.SetActive(true);
        versionGo.SetActive(true);
        mainGo.SetActive(true);
        EngineLoop.SceneLoaded = BuildLoadedScene;
    }

    /// <summary>A loaded scene's objects that the scripts find by name, built as BuildBootScene builds the boot scene's.</summary>
    static void BuildLoadedScene(string scene)
    {
        if (scene == "SC_Combat")
            BuildCombatScene();
        // The camera that draws the effects on actors shown in the menu's panels and in combat (ActorViewFunc).
        if (scene == "SC_Combat" || scene == "SC_MainMenu")
            new GameObject("EffectCamera").AddComponent<Camera>();
    }

    /// <summary>
    /// SC_Combat: the objects that ClientLogic.Ins, CombatSystem.Ins and CombatSystem.initializeAllSystem find by name,
    /// the main camera, the combat UI under its UI root and the actors' touch input.
    /// </summary>
    static void BuildCombatScene()
    {
        GameObject clientLogic = new GameObject("ClientLogic");
        clientLogic.SetActive(false);
        clientLogic.AddComponent<ClientLogic>();
        GameObject combatSystem = new GameObject("CombatSystem");
        combatSystem.SetActive(false);
        combatSystem.AddComponent<CombatSystem>();
        GameObject cameraGo = new GameObject("Main Camera");
        cameraGo.SetActive(false);
        cameraGo.tag = "MainCamera";
        Camera camera = cameraGo.AddComponent<Camera>();
        camera.orthographic = true;
        cameraGo.AddComponent<CameraControl>();

        GameObject uiRoot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("ReservedResource/Prefab/UI Root (2D)"));
        uiRoot.name = "UI Root (2D)";
        Camera uiCamera = uiRoot.GetComponentInChildren<Camera>();
        uiCamera.orthographic = true;
        uiCamera.orthographicSize = 1f;
        GameObject actorUiRoot = new GameObject("ActorUIRoot");
        actorUiRoot.transform.parent = uiRoot.transform;
        GameObject ui = new GameObject("CombatUISystem");
        ui.SetActive(false);
        CombatUICreator uiCreator = ui.AddComponent<CombatUICreator>();
        uiCreator.uiroot = uiRoot;
        uiCreator.ActorUIRoot = actorUiRoot;

        GameObject input = new GameObject("ActorInputSystem");
        input.SetActive(false);
        TouchManager touchPad = input.AddComponent<TouchManager>();
        touchPad.mainCamera = camera;
        touchPad.guiCamera = uiCamera;
        input.AddComponent<RoleControllerMG>().touchPad = touchPad;

        clientLogic.SetActive(true);
        combatSystem.SetActive(true);
        cameraGo.SetActive(true);
        ui.SetActive(true);
        input.SetActive(true);
    }

    static void SetField(Component target, string field, object value)
    {
        if (target == null)
            return;
        FieldInfo f = target.GetType().GetField(field);
        if (f != null)
            f.SetValue(target, value);
    }
}

/// <summary>
/// The player's taps and drags (the touch screen): each is made, in order, once its GameObjects (by name or path) have
/// been shown, and could be touched, for a second of wall-clock time (a person's pace, so replies to the last tap have
/// come in). A tap goes to NGUI's UICamera; a drag goes through Input.touches, one finger over a few frames, as the
/// game's TouchManager reads it.
/// Before each, the screen is printed (the renderer's stand-in: every shown label's path and text).
/// </summary>
public class HostInput : MonoBehaviour
{
    internal static readonly Queue<string[]> s_Taps = new Queue<string[]>();
    readonly System.Diagnostics.Stopwatch m_Shown = new System.Diagnostics.Stopwatch();
    IEnumerator<Touch[]> m_Drag;

    void Update()
    {
        if (m_Drag != null)
        {
            Input.SetTouches(m_Drag.MoveNext() ? m_Drag.Current : new Touch[0]);
            if (Input.touches.Length == 0)
                m_Drag = null;
            return;
        }
        string[] step = s_Taps.Count > 0 ? s_Taps.Peek() : null;
        GameObject target = step != null ? Find(null, step[0]) : null;
        GameObject to = step != null && step.Length == 2 ? Find(null, step[1]) : null;
        // An object whose collider is off (a hero the guide holds) or a disabled button takes no touch: the player waits.
        if (target == null || (step.Length == 2 && to == null) || (target.collider != null && !target.collider.enabled)
            || (target.GetComponent<UIButton>() != null && !target.GetComponent<UIButton>().isEnabled))
            m_Shown.Reset();
        else if (!m_Shown.IsRunning)
            m_Shown.Start();
        else if (m_Shown.ElapsedMilliseconds >= 1000)
        {
            s_Taps.Dequeue();
            string what = step.Length == 3 ? "typing into " + step[0] : step.Length > 1 ? "drag " + step[0] + " to " + step[1] : "tap " + step[0];
            PrintScreen("before the " + what);
            Debug.Log("HostInput: " + what);
            if (step.Length == 3)
                target.GetComponent<UIInput>().Type(step[1]);
            else if (to == null)
                UICamera.Click(target);
            else
                m_Drag = DragTouches(target, to).GetEnumerator();
            m_Shown.Reset();
        }
    }

    /// <summary>
    /// The object of a tap, drag or typing: its name or path as GameObject.Find takes it, where a name on the path may end
    /// in #N for the N-th of the siblings of that name (Grid/Item(Clone)#2; #1 is the one that GameObject.Find takes).
    /// </summary>
    public static GameObject Find(Transform from, string path)
    {
        int mark = path.IndexOf('#');
        if (mark < 0)
        {
            GameObject go = from == null ? GameObject.Find(path) : from.Find(path) == null ? null : from.Find(path).gameObject;
            return go != null && go.activeInHierarchy ? go : null;
        }
        int slash = path.LastIndexOf('/', mark);
        int end = path.IndexOf('/', mark);
        GameObject parent = slash >= 0 ? Find(from, path.Substring(0, slash)) : from == null ? null : from.gameObject;
        string name = path.Substring(slash + 1, mark - slash - 1);
        int n;
        if (parent == null || !int.TryParse(end < 0 ? path.Substring(mark + 1) : path.Substring(mark + 1, end - mark - 1), out n))
            return null;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            Transform child = parent.transform.GetChild(i);
            if (child.name == name && --n == 0)
                return end >= 0 ? Find(child, path.Substring(end + 1)) : child.gameObject.activeInHierarchy ? child.gameObject : null;
        }
        return null;
    }

    /// <summary>An object's name on a printed path, with #N where it is the N-th (N > 1) of its siblings of that name.</summary>
    static string Named(Transform t)
    {
        int n = 1;
        for (int i = 0; t.parent != null && t.parent.GetChild(i) != t; i++)
        {
            if (t.parent.GetChild(i).name == t.name)
                n++;
        }
        return n > 1 ? t.name + "#" + n : t.name;
    }

    /// <summary>
    /// One finger's touches, a frame each, for a drag from one object's screen position to another's: down on the
    /// first, moving for half a second (past RoleControllerMG's hold time), up on the second. On a view's object (under
    /// a UIRoot) NGUI's UICamera sends the same touch's OnPress, OnDrag, and OnDrop on the second with the first.
    /// </summary>
    public static IEnumerable<Touch[]> DragTouches(GameObject from, GameObject to)
    {
        Vector2 start = ScreenPoint(from);
        Vector2 end = ScreenPoint(to);
        bool ui = NGUITools.FindInParents<UIRoot>(from) != null;
        int frames = Mathf.Max(2, (int)(0.5f / EngineLoop.FrameTime));
        for (int i = 0; i <= frames; i++)
        {
            Touch t = new Touch();
            t.fingerId = 0;
            t.position = start + (end - start) * ((float)i / frames);
            t.phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Moved;
            if (ui && i == 0)
                UICamera.Press(from, t.position);
            else if (ui && i == frames)
                UICamera.Release(to, t.position);
            else if (ui)
                UICamera.Drag(t.position - UICamera.currentTouch.pos);
            yield return new[] { t };
        }
    }

    /// <summary>Where an object is on the screen: through the camera of its UI root, or else the main camera.</summary>
    public static Vector2 ScreenPoint(GameObject go)
    {
        Camera camera = Camera.main;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            if (t.GetComponent<UIRoot>() != null)
                camera = t.GetComponentInChildren<Camera>();
        }
        Vector3 p = camera.WorldToScreenPoint(go.transform.position);
        return new Vector2(p.x, p.y);
    }

    /// <summary>
    /// The renderer's stand-in: prints every shown label (active in the hierarchy, with text), one line each, by its
    /// path from its view (the outermost "(Clone)" above it, or else its root), in the form that a tap takes.
    /// </summary>
    public static void PrintScreen(string title)
    {
        Console.WriteLine("---- screen " + title + " ----");
        foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
        {
            UILabel label = (UILabel)o;
            string text = System.Text.RegularExpressions.Regex.Replace(label.text, @"\[[0-9a-fA-F]{6}\]|\[-\]", "").Replace("\n", " / ").Trim();
            if (!label.enabled || text.Length == 0)
                continue;
            string path = Named(label.transform);
            string view = null;
            for (Transform t = label.transform.parent; t != null; t = t.parent)
            {
                if (t.name.EndsWith("(Clone)"))
                    view = t.name + "/" + path;
                path = Named(t) + "/" + path;
            }
            if (view != null)
                path = view;
            Console.WriteLine("  " + path + ": " + text);
        }
    }
}
