// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UITextList, a label that shows the last
// maxEntries lines added to it (in textLabel, or the label on its object).
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
    public UILabel textLabel;
    public int maxEntries = 50;

    readonly List<string> mLines = new List<string>();

    public void Add(string text)
    {
        mLines.Add(text);
        while (maxEntries > 0 && mLines.Count > maxEntries)
            mLines.RemoveAt(0);
        Show();
    }

    public void Clear()
    {
        mLines.Clear();
        Show();
    }

    void Show()
    {
        UILabel label = textLabel != null ? textLabel : GetComponent<UILabel>();
        if (label != null)
            label.text = string.Join("\n", mLines.ToArray());
    }
}
