// Stand-in for NGUIHTML (an HTML-to-NGUI add-on), written from the game's calls: NGUIHTML, which shows an HTML text as
// NGUI labels under its object, one for each run of text and one for each <a href='...' id='...'> link (named by
// its id, with an NGUILinkText holding its href). <br> and </p> break the line; other tags only format and are dropped.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HTMLEngine;
using HTMLEngine.NGUI;
using UnityEngine;

public class NGUIHTML : MonoBehaviour
{
    static readonly Regex Link = new Regex(@"<a\s([^>]*)>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    static readonly Regex Attribute = new Regex(@"(\w+)\s*=\s*(?:'([^']*)'|""([^""]*)""|([^\s>]+))");
    static readonly Regex LineBreak = new Regex(@"<br\s*/?>|</p>", RegexOptions.IgnoreCase);
    static readonly Regex Tag = new Regex(@"<[^>]*>");
    static readonly Regex Space = new Regex(@"\s+");

    string mHtml = "";
    readonly List<GameObject> mParts = new List<GameObject>();
    float mX;
    float mY;

    public string html
    {
        get { return mHtml; }
        set
        {
            mHtml = value == null ? "" : value;
            Build();
        }
    }

    void Build()
    {
        foreach (GameObject go in mParts)
            Destroy(go);
        mParts.Clear();
        mX = 0f;
        mY = 0f;

        int at = 0;
        foreach (Match m in Link.Matches(mHtml))
        {
            AddText(mHtml.Substring(at, m.Index - at));
            Dictionary<string, string> attrs = new Dictionary<string, string>();
            foreach (Match a in Attribute.Matches(m.Groups[1].Value))
                attrs[a.Groups[1].Value.ToLowerInvariant()] = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Value;
            string id;
            string href;
            attrs.TryGetValue("id", out id);
            attrs.TryGetValue("href", out href);
            GameObject link = AddPart(string.IsNullOrEmpty(id) ? "link" : id, Plain(m.Groups[2].Value));
            link.AddComponent<NGUILinkText>().linkText = href;
            at = m.Index + m.Length;
        }
        AddText(mHtml.Substring(at));
    }

    void AddText(string part)
    {
        string[] lines = LineBreak.Split(part);
        for (int i = 0; i < lines.Length; i++)
        {
            if (i > 0)
            {
                mX = 0f;
                mY -= HtEngine.DefaultFontSize;
            }
            string text = Plain(lines[i]);
            if (text.Length > 0)
                AddPart("text", text);
        }
    }

    static string Plain(string part)
    {
        return System.Net.WebUtility.HtmlDecode(Space.Replace(Tag.Replace(part, ""), " ").Trim());
    }

    GameObject AddPart(string name, string text)
    {
        GameObject go = new GameObject(name);
        go.layer = gameObject.layer;
        go.transform.parent = transform;
        float size = HtEngine.DefaultFontSize;
        go.transform.localPosition = new Vector3(mX, mY, 0f);
        go.transform.localScale = new Vector3(size, size, 1f);
        UILabel label = go.AddComponent<UILabel>();
        NGUIDevice device = HtEngine.Device as NGUIDevice;
        if (device != null)
            label.font = device.font;
        label.text = text;
        mX += label.relativeSize.x * size;
        mParts.Add(go);
        return go;
    }
}
