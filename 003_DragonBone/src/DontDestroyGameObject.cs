using UnityEngine;


public class DontDestroyGameObject : MonoBehaviour 
{


  // Use this for initialization
	void Start () 
	{
      // Keeps this GameObject and its children alive across scene loads.
      DontDestroyOnLoad(gameObject);
	}

    // Update is called once per frame
    void Update () 
	{

    }
}
