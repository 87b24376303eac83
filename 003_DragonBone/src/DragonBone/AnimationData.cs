/*
 * Holds a named animation's movements, keyed by movement name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace DragonBone
{
	[System.Serializable]
	public class AnimationData
	{
		
		public string name;
		public Dictionary<string,MovementData> _movementDataList=new Dictionary<string, MovementData>();
		public AnimationData ()
		{
		}
		
		public MovementData getMovementData(string name){
			
			// Throws KeyNotFoundException if no movement was added under this name.
			return this._movementDataList[name];
		}
		
	}
}
