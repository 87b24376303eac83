/*
 * Interface for showing a popup by type with two button callbacks.
 */
using UnityEngine;



public interface PopBoxController
{
	void PopMsg (PopGameobjectType type, CombatEventData data, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del);
}
