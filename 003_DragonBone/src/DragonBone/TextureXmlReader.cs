/*
 * Fills a TextureAtlas from atlas XML text. parseXmlFiles loads the text, and readTexureXml finds
 * the TextureAtlas element and copies its name and size. readTextureClipXml then continues on the
 * same XmlReader and adds one TextureClip per SubTexture until the closing tag.
 */
using UnityEngine;
using System.IO;
using System.Xml;
namespace DragonBone
{
	public class TextureXmlReader
	{
		private string _pathXmlFile;
		private TextureAtlas _texAtlas;
		private XmlReader _xmlReader;

		public TextureXmlReader ()
		{
		}

		public void parseXmlFiles (string pathXmlFile, TextureAtlas texAtlas)
		{
			this._pathXmlFile = pathXmlFile;
			string xmlString=Util.LoadText(pathXmlFile);
			this._texAtlas=texAtlas;
			// A null load is logged as an error; empty text is skipped without a message and
			// leaves the atlas unchanged.
			if(xmlString==null){
				Debug.LogError("error"+pathXmlFile);
			}else if (xmlString!=string.Empty) {
				this.readTexureXml(xmlString);
			}
		}


		private void readTexureXml (string _xmlString)
		{
			this._xmlReader = XmlReader.Create (new StringReader (_xmlString));
			while (this._xmlReader.Read()) {
				if (_xmlReader.NodeType == XmlNodeType.Element && _xmlReader.Name == "TextureAtlas") {
					string name = _xmlReader ["name"];
					string width=_xmlReader["width"];
					string height=_xmlReader["height"];

					_texAtlas.name=name;
					_texAtlas.width=Util.readIntFromString(width);
					_texAtlas.height=Util.readIntFromString(height);
					// Both methods share _xmlReader, so the clip reader consumes the atlas body
					// before the outer loop resumes.
					readTextureClipXml();
				}	
			}

		}

		private void readTextureClipXml () 
		{
			while(_xmlReader.Read())
			{
				if(_xmlReader.NodeType == XmlNodeType.EndElement
				   && _xmlReader.Name =="TextureAtlas")
				{break;}
				// A repeated clip name makes Add throw; missing size or position attributes read
				// as 0.
				if(_xmlReader.Name=="SubTexture")
				{
					TextureClip clip=new TextureClip();
					string name=_xmlReader["name"];
					clip.name=name;
					name=_xmlReader["width"];
					clip.width=Util.readIntFromString(name);
					name=_xmlReader["height"];
					clip.height=Util.readIntFromString(name);
					name=_xmlReader["x"];
					clip.x=Util.readIntFromString(name);
					name=_xmlReader["y"];
					clip.y=Util.readIntFromString(name);
					_texAtlas.textureClips.Add(clip.name,clip);
				}
			}
		}
	}
}
