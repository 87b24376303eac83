// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: NGUITools, helpers for building and switching UI objects.
using System;
using System.Text;
using UnityEngine;

public static class NGUITools
{
    // A copy of prefab under parent, at the parent's origin, on the parent's layer, scale one.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return AddChild(parent, prefab, false);
    }

    // As AddChild(parent, prefab), but with keepScale the copy keeps the prefab's own scale.
    public static GameObject AddChild(GameObject parent, GameObject prefab, bool keepScale)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = keepScale ? prefab.transform.localScale : Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // The first T on go or on one of its parents.
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }

    // A whole number from min to max, both included.
    public static int RandomRange(int min, int max)
    {
        if (min >= max)
            return min;
        return UnityEngine.Random.Range(min, max + 1);
    }

    // The text without colour codes: "[rrggbb]" and "[-]".
    public static string StripSymbols(string text)
    {
        if (text == null)
            return null;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '[')
            {
                if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']')
                {
                    i += 2;
                    continue;
                }
                if (i + 7 < text.Length && text[i + 7] == ']' && IsHex(text.Substring(i + 1, 6)))
                {
                    i += 7;
                    continue;
                }
            }
            sb.Append(text[i]);
        }
        return sb.ToString();
    }

    static bool IsHex(string s)
    {
        foreach (char ch in s)
        {
            if (!Uri.IsHexDigit(ch))
                return false;
        }
        return true;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
            go.SetActive(state);
    }

    // Puts go and everything below it on layer.
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform)
            SetLayer(child.gameObject, layer);
    }
}
