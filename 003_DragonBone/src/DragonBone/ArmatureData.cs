/*
 * Holds a named armature's bones, keyed by bone name, as filled by the XML parser.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace DragonBone
{
	[System.Serializable]
	public class ArmatureData
	{

		public string name;
		public Dictionary<String,BoneData> _boneDataList=new Dictionary<String,BoneData>();
		

		public ArmatureData ()
		{
		}
		

		
		public BoneData getBoneData(string boneName){
			// Logs each stored bone name and then the requested name before the lookup; an unknown
			// name throws KeyNotFoundException.
			foreach(KeyValuePair<string,BoneData> pair in _boneDataList)
			{
				Debug.Log("Get "+pair.Key);
			}
			Debug.Log("Find "+boneName);
			return this._boneDataList[boneName];
		}
		
		
		public void updateBoneList(){
			
		}

		
	}
}
