/*
 * Keeps the sound setting as a string, where "on" means sound plays and any other value means
 * paused. ReadSetSaveInfo loads it from PlayerPrefs under "sound_control", defaulting to "on", and
 * applies it to SoundManager's pause flag; SaveSetInfo writes it back.
 */
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class SetControllerMG : ISetController
{
    /// <summary>
    /// Holds "on" until ReadSetSaveInfo loads the stored value or SetSoundString replaces it.
    /// </summary>
    private string sound = "on";    

    public SetControllerMG()
    {
    }

    public static SetControllerMG Initialize()
    {
        SetControllerMG setController = new SetControllerMG();
        return setController;
    }

    public void SetSoundString(string snd)
    { 
           sound = snd;
    
    }
    public string GetSoundString()
    {

        return sound;
    }

    public void ReadSetSaveInfo()
    {
        sound = PlayerPrefs.GetString("sound_control", "on");
        if (sound == "on")
        {
            SoundManager.Ins.IsPause = false;
        }
        else
        {
            SoundManager.Ins.IsPause = true;
        }  
    }

    public void SaveSetInfo()
    {
       if (! PlayerPrefs.HasKey("sound_control"))
        {
            PlayerPrefs.SetString("sound_control", sound);                                    
        }
        else
        {
            PlayerPrefs.SetString("sound_control", sound);
        }
    }
}
