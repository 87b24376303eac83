/*
 * One keyframe of a bone's track; node and colorTransform start allocated so the parser can fill
 * them in place.
 */
using UnityEngine;
using System;
namespace DragonBone
{
	[Serializable]
	public class FrameData
	{
		public BoneTransform node=new BoneTransform();
		public float duration;
		public float tweenEasing;
		public ColorTransform colorTransform=new ColorTransform();
		public int tweenRotate;
		public int displayIndex;
		public string movement;
		public bool visible;
		
		
		public string eventName;
		public string sound;
		public string soundEffect;
		
		public FrameData ()
		{
		}
	}
	
}
