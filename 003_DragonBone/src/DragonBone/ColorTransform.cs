/*
 * Eight integer color values read from a keyframe's colorTransform element; each is 0 when missing
 * or not an integer.
 */
using UnityEngine;
namespace DragonBone
{
	public class ColorTransform
	{
		public int a;
		public int r;
		public int g;
		public int b;
		public int aM;
		public int rM;
		public int gM;
		public int bM;
		public ColorTransform ()
		{
		}
	}
}
