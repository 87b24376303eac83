using UnityEngine;
using System.Collections.Generic;
using DragonBone;

/// <summary>
/// What DBFactory builds one animator from: its bones (by bone name), material and clips, and
/// what it made: the animator, the bone root and each bone's renderer.
/// </summary>
public class DBAnimatorInfo
{
	public DBAnimator animator;
	public GameObject boneRoot;
	public Dictionary<string, DBBoneInfo> boneInfos = new Dictionary<string, DBBoneInfo>();
	public List<SpriteRenderer> listRender = new List<SpriteRenderer>();
	public Material animatorMaterial;
	public List<AnimationClip> animClips = new List<AnimationClip>();
}
