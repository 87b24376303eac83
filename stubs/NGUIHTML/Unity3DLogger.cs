// Stand-in for NGUIHTML's HTMLEngine (an HTML-to-NGUI add-on), written from the game's calls: the logger that writes to the Unity log.
namespace HTMLEngine.Unity3D
{
    public class Unity3DLogger : HtLogger
    {
    }
}
