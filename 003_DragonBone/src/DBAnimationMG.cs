using UnityEngine;
using System.Collections.Generic;
using DragonBone;

/// <summary>
/// 骨骼动画管理: keeps the parsed skeletons and texture atlases by name and builds animators
/// from them. A skeleton named N is read from "N/skeleton" and its clips from "N/movement"; an
/// atlas named A from the folder "A" (see TextureAtlas.readTextureAtlas).
/// </summary>
public class DBAnimationMG
{
	private static DBAnimationMG s_Instance = null;

	private Dictionary<string, SkeletonData> m_Skeletons = new Dictionary<string, SkeletonData>();
	private Dictionary<string, TextureAtlas> m_Atlases = new Dictionary<string, TextureAtlas>();
	private Dictionary<string, List<AnimationClip>> m_Clips = new Dictionary<string, List<AnimationClip>>();

	private DBFactory m_Factory = new DBFactory();

	/// <summary>
	/// Depth band of the animator being built; each new animator gets the next one, so its
	/// sprites sort apart from the other animators' (see SetSortingLayer).
	/// </summary>
	private int m_iLayerDepth = 0;

	public static DBAnimationMG Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new DBAnimationMG();
			}
			return s_Instance;
		}
	}

	internal int LayerDepth
	{
		get { return m_iLayerDepth; }
	}

	public void initialize()
	{
		m_Factory = new DBFactory();
		m_iLayerDepth = 0;
	}

	/// <summary>
	/// Reads atlas and skeleton once; later calls with the same names do nothing.
	/// </summary>
	public void preloadSkeletonAndAtlas(string atlasName, string skeletonName)
	{
		getSkeleton(skeletonName);
		getAtlas(atlasName);
	}

	private SkeletonData getSkeleton(string skeletonName)
	{
		SkeletonData skeleton;
		if (m_Skeletons.TryGetValue(skeletonName, out skeleton))
		{
			return skeleton;
		}
		skeleton = new XMLDataParser().prepareSkeletonData(skeletonName + "/skeleton");
		if (skeleton == null)
		{
			return null;
		}
		m_Skeletons.Add(skeletonName, skeleton);

		List<AnimationClip> clips = new List<AnimationClip>();
		foreach (AnimationData animation in skeleton._animationDataList.Values)
		{
			foreach (string movement in animation._movementDataList.Keys)
			{
				AnimationClip clip = Util.LoadAnimationClip(skeletonName + "/" + movement);
				if (clip != null)
				{
					clip.name = movement;
					clips.Add(clip);
				}
			}
		}
		m_Clips.Add(skeletonName, clips);
		return skeleton;
	}

	private TextureAtlas getAtlas(string atlasName)
	{
		TextureAtlas atlas;
		if (!m_Atlases.TryGetValue(atlasName, out atlas))
		{
			atlas = new TextureAtlas();
			atlas.name = atlasName;
			atlas.readTextureAtlas(atlasName);
			m_Atlases.Add(atlasName, atlas);
		}
		return atlas;
	}

	/// <summary>
	/// Sprite textureName of atlas atlasName; null when there is none.
	/// </summary>
	internal Sprite getSprite(string atlasName, string textureName)
	{
		Sprite sprite;
		getAtlas(atlasName).textureSprite.TryGetValue(textureName, out sprite);
		return sprite;
	}

	/// <summary>
	/// A new animator of skeleton skeletonName (its armature of that name, else its first) dressed
	/// from atlas atlasName; null when the skeleton cannot be read.
	/// </summary>
	public DBAnimator createOneAnimator(string skeletonName, string atlasName)
	{
		SkeletonData skeleton = getSkeleton(skeletonName);
		if (skeleton == null)
		{
			DebugEx.Error("Can't load skeleton " + skeletonName);
			return null;
		}
		ArmatureData armature = null;
		if (!skeleton._armatureDataList.TryGetValue(skeletonName, out armature))
		{
			foreach (ArmatureData first in skeleton._armatureDataList.Values)
			{
				armature = first;
				break;
			}
		}

		TextureAtlas atlas = getAtlas(atlasName);
		DBAnimatorInfo info = new DBAnimatorInfo();
		info.animatorMaterial = atlas.sharedMaterial;
		info.animClips.AddRange(m_Clips[skeletonName]);
		if (armature != null)
		{
			foreach (BoneData bone in armature._boneDataList.Values)
			{
				DBBoneInfo boneInfo = new DBBoneInfo();
				boneInfo.boneData = bone;
				if (bone.displayDatas.Count > 0)
				{
					atlas.textureSprite.TryGetValue(bone.displayDatas[0].name, out boneInfo.textureClip);
				}
				info.boneInfos.Add(bone.name, boneInfo);
			}
		}
		return m_Factory.createOneAnimator(info);
	}

	public void PrepareNewLayerDepth()
	{
		m_iLayerDepth++;
	}

	public void ClearLayerDepth()
	{
		m_iLayerDepth = 0;
	}

	/// <summary>
	/// Drops every loaded skeleton and atlas (they are read again when next needed).
	/// </summary>
	public void Dispose()
	{
		m_Skeletons.Clear();
		m_Atlases.Clear();
		m_Clips.Clear();
		m_iLayerDepth = 0;
	}
}
