/*
 * One bone's setup: the parent's name, the rest transform and the display entries the parser
 * attached to the bone.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace DragonBone
{
	[System.Serializable]
	public class BoneData
	{
		public string parent;
		public string name;
		public BoneTransform transform;
		public List<DisplayData> displayDatas=new List<DisplayData>();
		

		
		public BoneData ()
		{

		}
	}
}
