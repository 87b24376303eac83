using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 骨骼动画播放器: plays the clips of one animator built by DBFactory, tints and re-layers its
/// bone sprites, swaps a bone's texture, and calls a clip's callback each time that clip has
/// played through once.
/// </summary>
public class DBAnimator : MonoBehaviour
{
	public delegate void AnimationClipCallback();

	public DBAnimatorInfo animatorInfo;
	public Animation _animation;
	public string currentAnimName = string.Empty;
	public bool isUIused = false;

	/// <summary>
	/// Depth band given by DBAnimationMG when this animator was built.
	/// </summary>
	internal int layerDepth;

	private Dictionary<string, AnimationClipCallback> m_ClipCallbacks = new Dictionary<string, AnimationClipCallback>();
	private float m_fPlayedTime;
	private bool m_bWaitingClipEnd;

	public void initialize()
	{
		layerDepth = DBAnimationMG.Instance.LayerDepth;
		currentAnimName = string.Empty;
	}

	/// <summary>
	/// cb runs each time clipName finishes; it replaces any callback set before for that clip.
	/// </summary>
	public void AddCBToAnimationClip(string clipName, AnimationClipCallback cb)
	{
		m_ClipCallbacks[clipName] = cb;
	}

	public void Play(string animName, PlayMode mode = PlayMode.StopSameLayer)
	{
		if (_animation != null && _animation[animName] != null)
		{
			_animation.Play(animName, mode);
		}
		startClip(animName);
	}

	public void CrossFade(string animName, float fadeLength = 0.3f)
	{
		if (_animation != null && _animation[animName] != null)
		{
			_animation.CrossFade(animName, fadeLength);
		}
		startClip(animName);
	}

	private void startClip(string animName)
	{
		currentAnimName = animName;
		m_fPlayedTime = 0;
		m_bWaitingClipEnd = true;
	}

	/// <summary>
	/// Length in seconds of the clip; 0 when the animator has no such clip.
	/// </summary>
	public float getTime(string animName)
	{
		if (_animation == null || _animation[animName] == null)
		{
			return 0;
		}
		return _animation[animName].length;
	}

	void Update()
	{
		if (!m_bWaitingClipEnd || string.IsNullOrEmpty(currentAnimName))
		{
			return;
		}
		// A clip set to speed 0 is paused and does not finish.
		float speed = 1;
		if (_animation != null && _animation[currentAnimName] != null)
		{
			speed = _animation[currentAnimName].speed;
		}
		m_fPlayedTime += Time.deltaTime * speed;
		if (m_fPlayedTime < getTime(currentAnimName))
		{
			return;
		}
		m_bWaitingClipEnd = false;
		AnimationClipCallback cb;
		if (m_ClipCallbacks.TryGetValue(currentAnimName, out cb) && cb != null)
		{
			cb();
		}
	}

	/// <summary>
	/// Tints every bone sprite for the state; EnemyTargeted has no look of its own.
	/// </summary>
	public void changeAnimatorColor(AnimColorState state)
	{
		Color color;
		switch (state)
		{
			case AnimColorState.Healed:
				color = new Color(0.5f, 0.7f, 1f, 1f);
				break;
			case AnimColorState.Behited:
				color = new Color(0.6f, 0.6f, 0.6f, 1f);
				break;
			case AnimColorState.Grey:
				color = new Color(0.4f, 0.4f, 0.4f, 1f);
				break;
			case AnimColorState.EnemyTargeted:
				return;
			default:
				color = Color.white;
				break;
		}
		if (animatorInfo == null)
		{
			return;
		}
		foreach (SpriteRenderer renderer in animatorInfo.listRender)
		{
			if (renderer != null)
			{
				renderer.color = color;
			}
		}
	}

	/// <summary>
	/// Moves the animator and all its children to the named layer (e.g. "UILayer").
	/// </summary>
	public void changeLayer(string layerName)
	{
		int layer = LayerMask.NameToLayer(layerName);
		foreach (Transform t in gameObject.GetComponentsInChildren<Transform>())
		{
			t.gameObject.layer = layer;
		}
	}

	/// <summary>
	/// Shows sprite textureName of atlas atlasName on bone boneName (e.g. a new weapon).
	/// </summary>
	public void replaceTextureAtBone(string boneName, string atlasName, string textureName)
	{
		DBBoneInfo boneInfo;
		if (animatorInfo == null || !animatorInfo.boneInfos.TryGetValue(boneName, out boneInfo))
		{
			DebugEx.Warn("No bone " + boneName + " to put " + textureName + " on");
			return;
		}
		boneInfo.textureClip = DBAnimationMG.Instance.getSprite(atlasName, textureName);
		Transform bone = animatorInfo.boneRoot.transform.Find(boneName);
		if (bone != null)
		{
			SpriteRenderer renderer = bone.GetComponent<SpriteRenderer>();
			if (renderer != null)
			{
				renderer.sprite = boneInfo.textureClip;
			}
		}
	}
}
