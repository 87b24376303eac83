using UnityEngine;
using DragonBone;

/// <summary>
/// One bone of an animator: its skeleton data and the sprite it shows.
/// </summary>
public class DBBoneInfo
{
	public BoneData boneData;
	public Sprite textureClip;
}
