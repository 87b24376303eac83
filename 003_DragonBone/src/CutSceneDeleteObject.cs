/*
 * Defines a MonoBehaviour whose only member, DeleteMyNode, has an empty body.
 */
using UnityEngine;

public class CutSceneDeleteObject : MonoBehaviour {
	


	public void DeleteMyNode(){
	}
}
