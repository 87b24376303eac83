/*
 * One movement: its timing, loop and easing values, plus per-bone tracks keyed by bone name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace DragonBone
{
	[Serializable]
	public class MovementData
	{
		public string name;
		public int duration;
		public float duratonTo;
		public float durationTween;
		public bool loop;
		public float tweenEasing;
		public Dictionary<string,MovementBoneData> _movementBoneDataList=new Dictionary<string, MovementBoneData>();
		
		public MovementData ()
		{
		}
		
		public MovementBoneData getMovementBoneData(string name){
			
			// Throws KeyNotFoundException for a bone with no track in this movement.
			return this._movementBoneDataList[name];
		}
		
	}
}
