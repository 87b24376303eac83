/*
 * Shows the intro card for the role picked on the select screen. On each
 * Role_Select_Panel_OnSelect notification it sets the card's sprite and localized description from
 * the role object's name. It then drops the card from the top, lined up with that role's x
 * position.
 */
using UnityEngine;
using Holoville.HOTween;

public class RoleSelectIntroScript:MonoBehaviour
{
	public UISprite SpriteLabel;
	public UILabel LabelDesc;

	void Awake()
	{
		Singleton<NotificationMG>.Ins.AddListener<RoleSelectRoleScript>(AllEvent.Role_Select_Panel_OnSelect, _OnSelect);
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<RoleSelectRoleScript>(AllEvent.Role_Select_Panel_OnSelect, _OnSelect);
	}

	void _OnSelect(RoleSelectRoleScript sc)
	{
		var pos = sc.transform.localPosition;
		float newXPos = pos.x;
		string roleName = sc.name;

		_SetDisplay(roleName);
		_PlayAnimDropFromTop(newXPos);
	}

	void _SetDisplay(string RoleName)
	{
		// The role object's name must be exactly Mage, Ranger or Worrior; any other name leaves
		// the old sprite and text in place.
		switch(RoleName)
		{
			case "Mage":
				SpriteLabel.spriteName = "fashi_2";
				LabelDesc.text = Localization.instance.Get("ROLE_SELECT_MAGE_DESC");
			break;

			case "Ranger":
				SpriteLabel.spriteName = "youxia_2";
				LabelDesc.text = Localization.instance.Get("ROLE_SELECT_RANGER_DESC");
			break;

			case "Worrior":
				SpriteLabel.spriteName = "jianshi_2";
				LabelDesc.text = Localization.instance.Get("ROLE_SELECT_WORRIOR_DESC");
			break;
		}
		SpriteLabel.MakePixelPerfect();
		SpriteLabel.MarkAsChanged();
	}

	/// <summary>
	/// Puts the card at y 640 and tweens it down to y 70 over 0.4 seconds with an overshooting
	/// ease, keeping its own z and taking x from the selected role.
	/// </summary>
	void _PlayAnimDropFromTop(float xpos)
	{
		var desPos = transform.localPosition;
		desPos.x = xpos;
		desPos.y = 640f;//start line

		var finPos = desPos;
		finPos.y = 70;//final line

		transform.localPosition = desPos;
		HOTween.To(transform, 0.4f, new TweenParms().Prop("localPosition", finPos).Ease(EaseType.EaseOutBack));
	}
};
