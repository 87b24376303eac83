/*
 * Plain holder for a frame's duration, movement, event and sound names.
 */
using UnityEngine;
namespace DragonBone
{
	public class MovementFrameData
	{
		public float duration;
		public string movement;
		public string eventName;
		public string sound;
		public string soundEffect;
		
		public MovementFrameData ()
		{
		}
	}
}
