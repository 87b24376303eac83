/*
 * Head icon sources for mercenaries, with the system icon at 0 and the hero icon at 1.
 */
using UnityEngine;
using Cmd;

public enum EMercenaryHeadIconType
{
	EN_MHI_SYSTEM	= 0,
	EN_MHI_HERO		= 1,
}
