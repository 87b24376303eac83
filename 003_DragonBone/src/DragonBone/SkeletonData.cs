/*
 * Root of a parsed skeleton file: its name and frame rate, plus armatures, animations and display
 * entries, each keyed by name and filled by XMLDataParser.
 */
using UnityEngine;
using System.Collections.Generic;
namespace DragonBone
{
	public class SkeletonData
	{

		public int frameRate;
		public string name;
		public Dictionary<string,ArmatureData> _armatureDataList=new Dictionary<string, ArmatureData>();
		public Dictionary<string,AnimationData> _animationDataList=new Dictionary<string, AnimationData>();
		//共享的图片,儿童安全锁和按钮会共享,所以要再次建立list读取
		public Dictionary<string,DisplayData> _displayDataList=new Dictionary<string, DisplayData>();

		public SkeletonData ()
		{
		}
		
		/// <summary>
		/// Each getter indexes its dictionary directly and throws on an unknown name.
		/// </summary>
		public ArmatureData getArmatureData(string name){
			
			return this._armatureDataList[name];
		}
		
		public AnimationData getAnimationData(string name){
			return this._animationDataList[name];
		}
		
		public DisplayData getDisplayData(string name){
			return this._displayDataList[name];
		}
	}
}
