/*
 * Position, scale, skew, pivot and depth of a bone or keyframe, copied from XML attributes.
 */
using System;
namespace DragonBone
{
	public class BoneTransform
	{
		public float x;
		public float y;
		public float scaleX;
		public float scaleY;
		public float skewX;
		public float skewY;
		public float pivotX;
		public float pivotY;
		public float z;
		public BoneTransform ()
		{
		}
		public string toString(){
			// Pivot and z are left out of the text.
			String setString = "x:"+this.x+" y:"+this.y+" skewX:"+this.skewX+" skewY:"+this.skewY+" scaleX:"+this.scaleX+" scaleY:"+this.scaleY;
			return setString;
		}
	}
}
