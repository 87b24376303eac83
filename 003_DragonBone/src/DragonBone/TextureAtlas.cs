/*
 * Loads an atlas in two steps. First the XML under path/texture fills in the name, the size and
 * the clip rectangles. Then sprites are loaded into textureSprite, keyed by sprite name.
 * readTextureAtlas is the entry point and runs both steps in that order.
 */
using UnityEngine;
using System.Collections.Generic;
namespace DragonBone
{
	public class TextureAtlas
	{
		public string textureAtlasFileName;
		public string name;
		public int width;
		public int height;
		public Dictionary<string,TextureClip> textureClips=new Dictionary<string, TextureClip> ();
		public Dictionary<string,Sprite> textureSprite=new Dictionary<string, Sprite>();
		public Texture2D sharedTexture;
		public Material sharedMaterial;
		public TextureAtlas ()
		{

			
		}



		public void readTextureAtlas (string path)
		{
			TextureXmlReader reader = new TextureXmlReader ();
			string file = path;
			//首先读取xml
			reader.parseXmlFiles (file + "/texture", this);
			//读取该xml中单个图片
			readTexture(path);
		}

		private void readTexture (string texturePath)
		{
			bool _haveBundle=true;
			// Tries the asset bundle loader first; a null result switches to Resources.LoadAll
			// under path/texture.
			Sprite[] sprites = DynamicResourceMG.Ins.WWWLoadSprites (texturePath);
			if (sprites != null) {
				foreach (Sprite sprite in sprites) {
					// A repeated sprite name makes Add throw.
					textureSprite.Add (sprite.name, sprite);
				}
			} else {
				_haveBundle=false;
			}
			
			if(!_haveBundle)
			{
				texturePath+="/texture";
				Sprite[] builtInsprites=Resources.LoadAll<Sprite> (texturePath);
				foreach(Sprite sprite in builtInsprites)
				{
					textureSprite.Add (sprite.name, sprite);
				}
			}
		}



		private void readDisplayDataIntoTexture(string armaturePath){
		}



	}
}
