// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIFont, text measured in character cells.
using System.Text;
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public enum SymbolStyle
    {
        None,
        Uncolored,
        Colored,
    }

    // Size of the text in character cells (a wide character is one cell, a narrow one half):
    // x is the longest line, y the number of lines.
    public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
    {
        return PrintedSize(text, encoding);
    }

    internal static Vector2 PrintedSize(string text, bool encoding)
    {
        if (string.IsNullOrEmpty(text))
            return Vector2.zero;
        if (encoding)
            text = NGUITools.StripSymbols(text);
        string[] lines = text.Split('\n');
        float width = 0f;
        foreach (string line in lines)
            width = Mathf.Max(width, Width(line));
        return new Vector2(width, lines.Length);
    }

    internal static float Width(string line)
    {
        float width = 0f;
        foreach (char ch in line)
            width += ch < 0x2E80 ? 0.5f : 1f;
        return width;
    }

    // Breaks the text into lines no wider than maxWidth cells, at spaces where it can.
    internal static string WrapText(string text, float maxWidth)
    {
        StringBuilder sb = new StringBuilder();
        foreach (string line in text.Split('\n'))
        {
            if (sb.Length > 0)
                sb.Append('\n');
            string rest = line;
            while (Width(NGUITools.StripSymbols(rest)) > maxWidth)
            {
                int cut = 0;
                float width = 0f;
                while (cut < rest.Length && width + Width(rest.Substring(cut, 1)) <= maxWidth)
                    width += Width(rest.Substring(cut++, 1));
                int space = rest.LastIndexOf(' ', cut > 0 ? cut - 1 : 0);
                if (space > 0)
                    cut = space;
                if (cut == 0)
                    cut = 1;
                sb.Append(rest.Substring(0, cut)).Append('\n');
                rest = rest.Substring(cut).TrimStart(' ');
            }
            sb.Append(rest);
        }
        return sb.ToString();
    }
}
