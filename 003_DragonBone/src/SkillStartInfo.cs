/*
 * Carries a skill's sound id and start delay with the shared skill fields.
 */
using Cmd;
using UnityEngine;

public class SkillStartInfo : SkillFuncInfo
{
	public int _iSound;
	public int _iStartDelay;
}
