/*
 * Drives one lockable attribute row. SetData fills the name, value and range labels for an
 * attribute and unlocks the row, and ResetData blanks the row and disables its button. A click
 * toggles the lock. Locking asks checkLockCount first and unlocking does not, and the toggle
 * happens only when onBtnClicked is assigned, which is called after the state changes.
 */
using System;
using UnityEngine;

public class EquipReformLockBtnLogic : MonoBehaviour
{

	/// <summary>
	/// Returns whether one more lock is allowed. If it is unassigned, locking goes ahead without a
	/// check.
	/// </summary>
	public delegate bool CheckLockCount();
	public CheckLockCount checkLockCount;
    /// <summary>
    /// here is NGUI deleaget
    /// </summary>
	private void OnClick()
	{
		// Rows cleared by ResetData ignore clicks.
		if (_propertyType == AllAttributeType.None)
			return;

		if (!_isLocked && checkLockCount != null)
		{
			if (checkLockCount())
			{
				if (onBtnClicked != null)
				{
					SetLock(!_isLocked);
					onBtnClicked();
				}
			}
		}
		else
		{
			if (onBtnClicked != null)
			{
				SetLock(!_isLocked);
				onBtnClicked();
			}
		}
	}

	public delegate void OnBtnClicked();
	public OnBtnClicked onBtnClicked;

	public UILabel PropertyValueLabel;
	public UILabel PropertyRangeLabel;
	public UILabel PropertyNameLabel;

	public UISprite PropertyLockSprit;
	public UISprite PropertyBGSprite;

	public UISprite ValueAddSprite;

	private bool _isLocked = false;
	public bool IsLocked
	{
		get
		{
			return _isLocked;
		}
	}

	private AllAttributeType _propertyType;
	public AllAttributeType PropertyType
	{
		get
		{
			return _propertyType;
		}
	}

	public void SetData(AllAttributeType protertyType, int propertyValue, Vector2 propertyRange)
	{
		_propertyType = protertyType;
		PropertyNameLabel.text = ReturnStringFromRandMagicIndex((int)protertyType);

		// These three types are shown as the value divided by 1000 with trailing zeros trimmed.
		// For example, 1500 becomes 1.50, then +1.5%, and 2000 becomes 2.00, then 2., then +2%.
		if (protertyType == AllAttributeType.ATKSpeedPercent || protertyType == AllAttributeType.MOVSpeedPercent || protertyType == AllAttributeType.RegenHPSpeedPercent)
		{
			PropertyValueLabel.text = "+" + ((float)propertyValue / 1000.0f).ToString("f2").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }) + "%";
		}
		else
		{
			PropertyValueLabel.text = "+" + propertyValue;
		}

		// When the value equals the range maximum, the range is replaced by a localized text.
		if (propertyValue == propertyRange.y)
		{
			PropertyRangeLabel.text = "(" +Localization.instance.Get("AttributeChange_001") + ")";
		}
		else
		{
			if (protertyType == AllAttributeType.ATKSpeedPercent || protertyType == AllAttributeType.MOVSpeedPercent || protertyType == AllAttributeType.RegenHPSpeedPercent)
			{
				PropertyRangeLabel.text = "(" +((float)propertyRange.x / 1000.0f).ToString("f2").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }) + "%-" + ((float)propertyRange.y / 1000.0f).ToString("f2").TrimEnd(new char[] { '0' }).TrimEnd(new char[] { '.' }) + "%)";
			}
			else 	
			{
				PropertyRangeLabel.text = "(" +propertyRange.x + "-" + propertyRange.y + ")";
			}
		}
		// Every SetData call re-enables the button and clears any lock.
		transform.GetComponent<UIButton>().isEnabled = true;
		_isLocked = false;
		PropertyLockSprit.enabled = false;
	}

	public void PlayEffect()
	{
		UnityUtility.AddUiEffect("EffectXilian", gameObject);
	}

	public void ResetData()
	{
		_propertyType = AllAttributeType.None;
		PropertyValueLabel.text = string.Empty;
		PropertyRangeLabel.text = string.Empty;
		PropertyNameLabel.text = string.Empty;

		PropertyLockSprit.enabled = false;
		ValueAddSprite.gameObject.SetActive(false);
		transform.GetComponent<UIButton>().isEnabled = false;
	}
	public void SetLock(bool islocked)
	{
		// Plays the button sound on every call, including calls from the click toggle.
		SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav");
		_isLocked = islocked;
		
		PropertyLockSprit.enabled = _isLocked;
		// Locking recolors the row through the button's UpdateColor. Unlocking resets the
		// background sprite to white.
		if (_isLocked)
		{
			transform.GetComponent<UIButton>().UpdateColor(false, true);
		}
		else
		{
			PropertyBGSprite.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}

	private string ReturnStringFromRandMagicIndex(int randMagicIndex)
	{
		string returnString = string.Empty;
		
		// The setting key is Shuxing plus the numeric type, for example Shuxing3. Its value is
		// then used as the localization key.
		string keyString = "Shuxing" + randMagicIndex.ToString();
		SettingConfig config = ConfigMG.Ins.m_SettingTable.GetConfigByKey(keyString);
		returnString = Localization.instance.Get(config.Value);
		
		return returnString;
	}
}
