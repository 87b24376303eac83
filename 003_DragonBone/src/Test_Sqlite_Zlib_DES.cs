/*
 * Draws up to four text fields as GUI labels, each only when set, and quits the application when
 * Escape or Home is pressed.
 */
using UnityEngine;
using System.Security.Cryptography;

public class Test_Sqlite_Zlib_DES : MonoBehaviour {

	string namedb, email, path, compress;

	// Use this for initialization
	void Start () 
    {
	}

	void OnGUI()
	{
		// Null fields are skipped, so only the strings that have been set appear.
		if(namedb != null)
			GUILayout.Label(namedb);
		if(email != null)
			GUILayout.Label(email);

		if(path != null)
			GUILayout.Label(path);
		if(compress != null)
			GUILayout.Label(compress);
	}

    void Update()
    {
        // 监听，点击返回按钮则退出
        if (Input.GetKeyDown(KeyCode.Escape) ||
           Input.GetKeyDown(KeyCode.Home))
        {
            // 退出游戏
            Application.Quit();
        }
    }

}
