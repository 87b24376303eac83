/// <summary>
/// Holds one Sound row: an integer ID and its SoundPath string.
/// </summary>
public class SoundConfig
{
	public int ID;
	public string SoundPath;
}
