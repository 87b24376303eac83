// Stand-in for NGUIHTML's HTMLEngine (an HTML-to-NGUI add-on), written from the game's calls: the engine's settings,
// the device that makes its widgets, its logger, and its colour.
using System.Globalization;

namespace HTMLEngine
{
    // Makes the widgets of the HTML (HTMLEngine.NGUI.NGUIDevice here).
    public abstract class HtDevice
    {
    }

    // Where the engine reports (HTMLEngine.Unity3D.Unity3DLogger here).
    public abstract class HtLogger
    {
    }

    public struct HtColor
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        // "#rrggbb" or "#rrggbbaa".
        public static HtColor Parse(string text)
        {
            string hex = text.TrimStart('#');
            HtColor c = new HtColor();
            c.R = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
            c.G = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
            c.B = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
            c.A = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
            return c;
        }
    }

    public static class HtEngine
    {
        public static HtDevice Device { get; private set; }
        public static HtColor LinkHoverColor { get; set; }
        public static float LinkPressedFactor { get; set; }
        // The message a clicked link sends, with the link's object, to its object and the objects above it.
        public static string LinkFunctionName { get; set; }
        // Text height in UI units.
        public static int DefaultFontSize { get; set; }

        static HtEngine()
        {
            LinkFunctionName = "onLinkClicked";
            DefaultFontSize = 16;
        }

        public static void RegisterDevice(HtDevice device)
        {
            Device = device;
        }

        // Nothing here reads the logger, so it is not kept.
        public static void RegisterLogger(HtLogger logger)
        {
        }
    }
}
