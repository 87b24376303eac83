// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: Localization, which turns text keys
// into the words of the current language through the game's delOnGetLocalizedString.
using UnityEngine;

public class Localization : MonoBehaviour
{
    public delegate string OnGetLocalizedString(string language, string key);

    static Localization mInstance;

    // The language whose words Get returns (a column of the game's localization table).
    public string currentLanguage = "cn";
    public OnGetLocalizedString delOnGetLocalizedString;

    // The Localization of the scene; one is made if the scene has none.
    public static Localization instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = (Localization)Object.FindObjectOfType(typeof(Localization));
                if (mInstance == null)
                {
                    GameObject go = new GameObject("_Localization");
                    Object.DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<Localization>();
                }
            }
            return mInstance;
        }
    }

    void Awake()
    {
        if (mInstance == null)
            mInstance = this;
    }

    void OnDestroy()
    {
        if (mInstance == this)
            mInstance = null;
    }

    // The text for key in the current language; the key itself when nothing translates it.
    public string Get(string key)
    {
        if (delOnGetLocalizedString != null)
            return delOnGetLocalizedString(currentLanguage, key);
        return key;
    }

    public static string Localize(string key)
    {
        return instance.Get(key);
    }
}
