/*
 * Declares settings access: the sound setting as a string, plus reading and saving.
 */
using Cmd;



/// <summary>
/// 公共设置控制器
/// </summary>
public interface ISetController
{
	void SetSoundString (string snd);
	string GetSoundString ();
	void ReadSetSaveInfo ();
	void SaveSetInfo ();
}
