/*
 * Static helpers: they load text and animation clips through DynamicResourceMG and leniently parse
 * XML attribute strings into numbers and booleans.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;

namespace DragonBone
{
	public class Util
	{
		public Util ()
		{
		}
		
		public static string LoadText(string filename)
		{
			TextAsset ta=LoadTextAsset(filename);
			if(ta!=null)
			{
				return LoadTextAsset(filename).text;
			}
			else
			{
				return null;
			}
		}
		

		public static TextAsset LoadTextAsset(string filename)
		{
			try
			{
				// Any exception from the loader is logged and turned into null, the same result as
				// a missing asset.
				TextAsset ta = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(filename, typeof(TextAsset)) as TextAsset;
				if (ta != null)
				{
					return (TextAsset) ta;
				}
			}
			catch
			{
				Debug.Log("File not exist on "+filename);
				return null;
			}
			return null;
			
		}
		
		
		public static AnimationClip LoadAnimationClip(string path)
		{
			try
			{
				AnimationClip ta = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(path, typeof(AnimationClip)) as AnimationClip;
				if (ta != null)
				{
					return (AnimationClip) ta;
				}
			}
			catch
			{
				Debug.Log("File not exist on "+path);
				return null;
			}
			return null;
		}
		public static int readIntFromString(string text){
			int tem=-1;
			// TryParse sets tem to 0 on failure, so null, empty or non-integer text gives 0, not
			// -1.
			int.TryParse(text,out tem);
			return tem;
		}
		/// <summary>
		/// Parses with the invariant culture's number format.
		/// </summary>
		public static float readFloatFromString(string text){
			float tem=-1;
			// Accepts exponents and thousands separators, so "1,200.5" gives 1200.5; failure gives
			// 0.
			float.TryParse(text,NumberStyles.Float|NumberStyles.AllowThousands,CultureInfo.InvariantCulture,out tem);
			return tem;
		}
		public static bool readBoolFromString(string text){
			int boolVal;
			int.TryParse(text,out boolVal);
			// Only a positive integer counts as true: "1" and "5" give true, while "true", "0" or
			// a missing value give false.
			if(boolVal>0){
				return true;
			}else{
				return false;
			}
		}
	}
}
