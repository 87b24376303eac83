/*
 * A display entry under a bone: its image name, its pivot and an armature flag.
 */
using UnityEngine;
using System;
namespace DragonBone
{
	[Serializable]
	public class DisplayData
	{
		public string name;
		public float pivotX;
		public float pivotY;
        public bool isArmature { get; set; }
		public DisplayData ()
		{
		}
		

		
	}
}
