/*
 * Empty component: its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class BackpackScript : MonoBehaviour 
{
	public BackpackScript() 
	{

	}

	void Start () 
	{

	}

	void Update () 
	{
	
	}
}
