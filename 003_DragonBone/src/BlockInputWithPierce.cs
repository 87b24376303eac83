/*
 * Covers the screen with eight mask objects arranged around a rectangular hole given by
 * m_PierceRect, leaving that area uncovered. RePosition works in a UI space centred on the screen,
 * whose width is 960 or height 640, whichever keeps the screen's aspect. It places each mask as
 * one cell of a 3 by 3 grid minus the centre. Update repeats the layout only when m_PierceRect
 * changes, and ExecuteInEditMode makes this happen in the editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BlockInputWithPierce : MonoBehaviour
{
	/// <summary>
	/// Centre x and y, width and height of the hole in that UI space, with y pointing up;
	/// RePosition snaps these values before use.
	/// </summary>
	public Rect m_PierceRect;
	/// <summary>
	/// Last rectangle laid out, compared each frame to detect a change.
	/// </summary>
	private Rect m_PrePierceRect;
	/// <summary>
	/// Needs at least eight entries: 0 to 2 are the top row from left to right, 3 and 4 sit left
	/// and right of the hole, and 5 to 7 are the bottom row.
	/// </summary>
	public Transform[] m_BlackMasks;
	
	void Start()
	{
		RePosition();
	}
	
	void Update()
	{
		// Only a change to m_PierceRect triggers a relayout, and the new value is then remembered.
		if (m_PierceRect == m_PrePierceRect)
		{
			return;
		}
		RePosition();
		m_PrePierceRect = m_PierceRect;
	}
	
	private void RePosition()
	{
		float maxWidth;
		float maxHeight;
		
		// Compares height/width with the 640/960 reference. For example, 1024x768 gives 0.75,
		// which is taller than 0.667, so the width stays 960 and the height becomes 768*960/1024 =
		// 720. A 1136x640 screen gives 0.56, so the height stays 640 and the width becomes 1136.
		float widthHeightScale = 640f / 960f;
		float curWidthHeightScale = (float)Screen.height / (float)Screen.width;
		if (curWidthHeightScale > widthHeightScale)
		{
			maxWidth = 960;
			maxHeight = Screen.height * maxWidth / Screen.width;
		}
		else
		{
			maxHeight = 640;
			maxWidth = Screen.width * maxHeight / Screen.height;
		}
		
		// Hole edges come from the centre snapped to even values, half the width and half the
		// height rounded, plus a half-unit offset. Mathf.Round sends halves to the even integer,
		// so a centre of 51 snaps to 52. Example: centre (100, 50) and size 40x30 give left 80.5,
		// right 120.5, top 65.5 and bottom 35.5.
		float leftColumn = Mathf.Round(m_PierceRect.x / 2) * 2 + 0.5f - Mathf.Round(m_PierceRect.width / 2);
		float topRow = Mathf.Round(m_PierceRect.y / 2) * 2 + 0.5f + Mathf.Round(m_PierceRect.height / 2);
		float rightColumn = leftColumn + Mathf.Round(m_PierceRect.width / 2) * 2;
		float bottomRow = topRow - Mathf.Round(m_PierceRect.height / 2) * 2;
		
		Rect rect2;
		
		rect2 = new Rect();
		rect2.xMin = maxWidth / -2;
		rect2.xMax = leftColumn;
		rect2.yMin = topRow;
		rect2.yMax = maxHeight / 2;
		// A mask whose strip has zero width or height, such as when the hole touches that screen
		// edge, is hidden instead of being scaled to nothing.
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[0].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[0].gameObject.SetActive(true);
			// Each mask sits at its strip's centre at z of -1 and is scaled to the strip's size in
			// UI units.
			m_BlackMasks[0].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[0].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		// The top middle strip lies above the hole and is exactly as wide as it.
		rect2.xMin = leftColumn;
		rect2.xMax = rightColumn;
		rect2.yMin = topRow;
		rect2.yMax = maxHeight / 2;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[1].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[1].gameObject.SetActive(true);
			m_BlackMasks[1].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[1].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		rect2.xMin = rightColumn;
		rect2.xMax = maxWidth / 2;
		rect2.yMin = topRow;
		rect2.yMax = maxHeight / 2;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[2].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[2].gameObject.SetActive(true);
			m_BlackMasks[2].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[2].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		
		// The strips left and right of the hole span only its height.
		rect2.xMin = maxWidth / 2 * -1;
		rect2.xMax = leftColumn;
		rect2.yMin = bottomRow;
		rect2.yMax = topRow;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[3].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[3].gameObject.SetActive(true);
			m_BlackMasks[3].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[3].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		rect2.xMin = rightColumn;
		rect2.xMax = maxWidth / 2;
		rect2.yMin = bottomRow;
		rect2.yMax = topRow;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[4].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[4].gameObject.SetActive(true);
			m_BlackMasks[4].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[4].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		// The bottom row mirrors the top row, lying below bottomRow down to the screen edge.
		rect2.xMin = maxWidth / 2 * -1;
		rect2.xMax = leftColumn;
		rect2.yMin = maxHeight / 2 * -1;
		rect2.yMax = bottomRow;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[5].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[5].gameObject.SetActive(true);
			m_BlackMasks[5].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[5].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		rect2.xMin = leftColumn;
		rect2.xMax = rightColumn;
		rect2.yMin = maxHeight / 2 * -1;
		rect2.yMax = bottomRow;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[6].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[6].gameObject.SetActive(true);
			m_BlackMasks[6].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[6].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
		
		rect2.xMin = rightColumn;
		rect2.xMax = maxWidth / 2;
		rect2.yMin = maxHeight / 2 * -1;
		rect2.yMax = bottomRow;
		if (rect2.width == 0 || rect2.height == 0)
		{
			m_BlackMasks[7].gameObject.SetActive(false);
		}
		else
		{
			m_BlackMasks[7].gameObject.SetActive(true);
			m_BlackMasks[7].localPosition = new Vector3(rect2.center.x, rect2.center.y, -1);
			m_BlackMasks[7].localScale = new Vector3(rect2.width, rect2.height, 1);
		}
	}
}
