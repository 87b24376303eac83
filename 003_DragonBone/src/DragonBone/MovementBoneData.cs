/*
 * A bone's keyframe list within one movement.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace DragonBone
{
	[Serializable]
	public class MovementBoneData
	{
		public string name;
		public float scale;
		public float delay;
		public List<FrameData> _frameList=new List<FrameData>();
		
		public MovementBoneData ()
		{
		}
		
		public void setValues(float scale=1.0f,float delay=0){
			// A scale of zero or below becomes 1; for example, -2 gives 1.
			this.scale=scale>0?scale:1;
		}
		
	}
}
