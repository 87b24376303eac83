/*
 * Shows the time-based star rating during a level. Once per second the slider is set to the share
 * of the time limit left. When the rank drops, the star at that rank's index shrinks and is
 * hidden, once per star.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelStarProgressBarLogic : MonoBehaviour
{

	public UISlider StarProgressSlider;
	public List<UISprite> StarSprites;

	private int _limitTime;
	private float _updateInterval = 1f;
	private bool[] _StarStates = new bool[3];

	// Use this for initialization
	void Start()
	{
		_limitTime = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.TimeLimit;
		for (int i = 0; i < _StarStates.Length; i++)
		{
			_StarStates[i] = true;
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (_updateInterval <= 0)
		{
			_updateInterval = 1f;
			StarProgressSlider.sliderValue = 1.0f - Singleton<DataCenter>.Ins.m_CombatData.secondUsed * 1.0f / _limitTime;
			if (CalculRank() >= 3)
			{
				return;
			}
			int rank = CalculRank();
			if (_StarStates[rank])
			{
				UnshowStar(rank);
				_StarStates[rank] = false;
			}
		}
		else
		{
			_updateInterval -= Time.deltaTime;
		}
	}

	private void UnshowStar(int star)
	{
		TweenScale tween = TweenScale.Begin(StarSprites[star].gameObject, 0.5f, new Vector3(0.01f, 0.01f, 0.01f), OnScaleAnimFinish);
		tween.method = UITweener.Method.BounceOut;
	}

	private void OnScaleAnimFinish(UITweener tween)
	{
		tween.gameObject.SetActive(false);
	}

	private int CalculRank()
	{
		// Rank is 3 up to 30% of the limit used, 2 below 60%, else 1. With a limit of 100, 50
		// seconds gives rank 2 and hides star 2, and 70 seconds gives rank 1 and hides star 1.
		if (Singleton<DataCenter>.Ins.m_CombatData.secondUsed <= _limitTime * 0.3f)
		{
			return 3;
		}
		if (Singleton<DataCenter>.Ins.m_CombatData.secondUsed < _limitTime * 0.6f)
		{
			return 2;
		}
		return 1;
	}
}
