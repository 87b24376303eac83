
using UnityEngine;

/// <summary>
/// List row for one achievement; it reports its index to onItemSelected when clicked.
/// </summary>
public class AchievementItemSlot : MonoBehaviour
{
	public delegate void OnItemSelected(int index);

	public GameObject Highlight;

	public GameObject HasFinish;

	public UILabel Name;

	public int index;

	public OnItemSelected onItemSelected;

	public UILabel Count;

	public GameObject CanGetPrizePanel;


	//Awake方法将在Start方法之前被调用。
	void Awake()
	{
		// Highlight and the finished mark start hidden, and Awake runs before any SetItemData
		// call.
		Highlight.SetActive(false);
		HasFinish.SetActive(false);
	}

	// Use this for initialization
	virtual public void Start()
	{

	}

	public void SetItemData(bool b)
	{
		// The flag decides whether the finished mark is shown.
		HasFinish.SetActive(b);
	}

	virtual public void OnClick()
	{
		SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav", false);
		if (onItemSelected != null)
		{
			onItemSelected(index);
		}
	}

	// Update is called once per frame
	void Update()
	{

	}
}
