using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the sounds and the background music. Each sound path gets its own AudioSource on one
/// object that is kept across scenes, so playing a path again restarts it and StopAudio stops it;
/// the background music has a source of its own and loops. Clips are loaded from Resources by the
/// path without its file extension. While IsPause is set (sound switched off in the settings)
/// nothing is heard: setting it stops what plays and PlayAudio starts nothing; the background music
/// chosen meanwhile starts when IsPause is cleared.
/// </summary>
public class SoundManager
{
    private static SoundManager s_Instance = null;

    private GameObject m_SoundRoot = null;
    private AudioSource m_BackgroundSource = null;
    private Dictionary<string, AudioSource> m_AudioSources = new Dictionary<string, AudioSource>();
    private bool m_bIsPause = false;

    public static SoundManager Ins
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new SoundManager();
            }
            return s_Instance;
        }
    }

    public bool IsPause
    {
        get { return m_bIsPause; }
        set
        {
            m_bIsPause = value;
            if (m_bIsPause)
            {
                foreach (AudioSource source in m_AudioSources.Values)
                {
                    if (source != null)
                        source.Stop();
                }
                if (m_BackgroundSource != null)
                    m_BackgroundSource.Stop();
            }
            else if (m_BackgroundSource != null && m_BackgroundSource.clip != null && !m_BackgroundSource.isPlaying)
            {
                m_BackgroundSource.Play();
            }
        }
    }

    public void PlayAudio(string audioPath, bool loop = false)
    {
        if (m_bIsPause)
            return;

        AudioSource source;
        if (!m_AudioSources.TryGetValue(audioPath, out source) || source == null)
        {
            source = GetSoundRoot().AddComponent<AudioSource>();
            source.clip = LoadClip(audioPath);
            m_AudioSources[audioPath] = source;
        }
        source.loop = loop;
        source.Play();
    }

    public void StopAudio(string audioPath)
    {
        AudioSource source;
        if (m_AudioSources.TryGetValue(audioPath, out source) && source != null)
        {
            source.Stop();
        }
    }

    public void PlayBackgroundAudio(string audioPath)
    {
        if (m_BackgroundSource == null)
        {
            m_BackgroundSource = GetSoundRoot().AddComponent<AudioSource>();
        }
        m_BackgroundSource.Stop();
        m_BackgroundSource.clip = LoadClip(audioPath);
        m_BackgroundSource.loop = true;
        if (!m_bIsPause)
        {
            m_BackgroundSource.Play();
        }
    }

    private GameObject GetSoundRoot()
    {
        if (m_SoundRoot == null)
        {
            m_SoundRoot = new GameObject("SoundManager");
            Object.DontDestroyOnLoad(m_SoundRoot);
        }
        return m_SoundRoot;
    }

    private AudioClip LoadClip(string audioPath)
    {
        int iDot = audioPath.LastIndexOf('.');
        if (iDot > audioPath.LastIndexOf('/'))
        {
            audioPath = audioPath.Substring(0, iDot);
        }
        AudioClip clip = Resources.Load(audioPath, typeof(AudioClip)) as AudioClip;
        if (clip == null)
        {
            DebugEx.Warn("Can't find audio clip " + audioPath);
        }
        return clip;
    }
}
