/*
 * One named rectangle of an atlas texture, with helpers that turn it into quad corners and UV
 * coordinates.
 */
using UnityEngine;
namespace DragonBone
{
	public class TextureClip
	{
		public string name;
		public int width;
		public int height;
		public int x;
		public int y;
		public DisplayData displayData;
		public Material sharedMaterial;
		public Texture2D sharedTexture;
		
		public TextureClip ()
		{
		}
		
		public Vector3[] getMeshVertices (Vector2 pivot, Vector3 pos)
		{
			 
			float pivotX = pivot.x;
			float pivotY = pivot.y;
			Vector3[] ver=new Vector3[4];
			// Corners run clockwise from top-left, with the pivot at the origin and y pointing up;
			// for example, 100x50 with pivot (20,10) gives (-20,10), (80,10), (80,-40) and
			// (-20,-40).
			ver=new Vector3[]{new Vector3(-pivotX,(pivotY),0),new Vector3(this.width-pivotX,pivotY,0),new Vector3(this.width-pivotX,-(this.height-pivotY),0),new Vector3(-pivotX,-(this.height-pivotY) ,0)};

			return ver;
		}
		public Vector3[] getMeshVertices ()
		{
			
			Vector3[] ver=new Vector3[4];
			ver=new Vector3[]{new Vector3(width,height,0),new Vector3(0,height,0),new Vector3(0,0,0),new Vector3(width,0,0)};
			
			return ver;
		}
		
		public Vector2[] getUv ()
		{
			
			
			// Atlas y counts down from the top and UV v counts up, so y is flipped: a 64-high clip
			// at y 0 in a 256-high texture spans v from 1 to 0.75. sharedTexture must be set
			// before this is called.
			float left = (float)x / (float)(this.sharedTexture.width);
			float top = (float)(this.sharedTexture.height - y) / (float)this.sharedTexture.height;
			float right = ((float)x + (float)width) / this.sharedTexture.width;
			float bottom = ((float)(this.sharedTexture.height - y - this.height)) / (float)this.sharedTexture.height;

			Vector2[] uv = new Vector2[]{new Vector2(left,top),
				new Vector2(right,top),new Vector2(right,bottom),new Vector2(left,bottom)};
			return uv;
		}
	}
}
