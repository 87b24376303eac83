/*
 * Opens the Android share chooser with a plain-text email intent addressed to the platform's
 * service mail. The recipient and chooser caption are always overwritten from config and
 * localization, so only the URI, subject and body arguments take effect. If there is no IP config
 * for the current platform, nothing happens.
 */
using UnityEngine;



public class MobileMG
{
    public static void SendEmail(string myEmailUrl = "",string yourEmailUrl = "",string title = "",string content = "",string noticeStr = "")
    {
        string platform = PlatformMG.ReadPlatformStr();
        var cfgIP = Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfigByKey(platform);
        if(cfgIP == null)
            return;
        
        yourEmailUrl = cfgIP.ServiceMail;
        noticeStr = Localization.instance.Get("ServiceMailText");

        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", "android.intent.action.SEND");
        AndroidJavaClass Uri = new AndroidJavaClass("android.net.Uri");
        // The email extra expects an array of strings, hence the one-element array.
        AndroidJavaObject[] EmailReceiver = { new AndroidJavaObject("java.lang.String", yourEmailUrl) };

        // Empty arguments are skipped so no blank data or extras are attached; with the default
        // empty strings, only the recipient and type are set.
        if (myEmailUrl != string.Empty) {
            intent.Call<AndroidJavaObject>("setData", Uri.CallStatic<AndroidJavaObject>("parse", myEmailUrl));
        }
        intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.EMAIL", EmailReceiver);
        if (title != string.Empty) {
            intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.SUBJECT", title);
        }
        if (content != string.Empty) {
            intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", content);
        }
        intent.Call<AndroidJavaObject>("setType", "text/plain");

        AndroidJavaClass jcIntent = new AndroidJavaClass("android.content.Intent");

        // The chooser lets the user pick the mail app, with the localized notice text as its
        // title.
        AndroidJavaObject jo = jcIntent.CallStatic<AndroidJavaObject>("createChooser", intent, noticeStr);
        currentActivity.Call("startActivity", jo);
    }
}
