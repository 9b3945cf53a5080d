/*
 * Plays sound effects and background music from the clips under Resources/Sound. Awake adds an
 * AudioListener, creates one AudioSource per clip keyed by clip name in soundTable, and keeps the
 * object across scene loads. Effects are looked up by name and skipped when the "eft" preference
 * is 0. Music uses the "bgm" preference and remembers its source in bgm_Audio, so only one track
 * plays at a time.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour
{
    private static SoundManager _soundManager;
    System.Collections.Hashtable soundTable = new System.Collections.Hashtable();
    AudioSource bgm_Audio;

    void Awake()
    {
        gameObject.AddComponent<AudioListener>();
        // Clip names must be unique, because Hashtable.Add throws on a duplicate key. Every loaded
        // asset must be an AudioClip, because clip.name is read.
        object[] clips = Resources.LoadAll("Sound");
        for (int i = 0; i < clips.Length; i++)
        { 
            AudioSource audioSource = gameObject.AddComponent<AudioSource>();
            audioSource.clip = clips[i] as AudioClip;
            audioSource.loop = false;
            audioSource.playOnAwake = false;
            audioSource.Stop();
            soundTable.Add(audioSource.clip.name, audioSource);
        }
        _soundManager = this;
        DontDestroyOnLoad(this.gameObject);
    }

    public static SoundManager Instance
    {
        get
        {
            if (_soundManager == null)
            {
                _soundManager = FindObjectOfType(typeof(SoundManager)) as SoundManager;
                if (_soundManager == null)
                {
                    _soundManager = new GameObject("SoundManager", typeof(SoundManager)).GetComponent<SoundManager>();
                }
            }

            return _soundManager;
        }
    }

    /// <summary>
    /// name must match a loaded clip, since a missing key gives null from the Hashtable.
    /// PlayOneShot lets several copies of the clip overlap on one source.
    /// </summary>
    public void PlayOneShot(string name, bool loop = false)
    {
        if (PlayerPrefs.GetInt("eft", 1) == 0)
            return;

        AudioSource audio = soundTable[name] as AudioSource;
        audio.PlayOneShot(audio.clip);
        audio.loop = loop;
    }

    public void PlayEFT(string name, bool loop = false)
    {
        if (PlayerPrefs.GetInt("eft", 1) == 0)
            return;

        AudioSource audio = soundTable[name] as AudioSource;
        audio.Play();
        audio.loop = loop;
    }

    /// <summary>
    /// The eft check applies here too, so when the preference is 0 this call stops nothing.
    /// </summary>
    public void StopEFT(string name)
    {
        if (PlayerPrefs.GetInt("eft", 1) == 0)
            return;

        AudioSource audio = soundTable[name] as AudioSource;
        audio.Stop();
    }

    /// <summary>
    /// Asking for the track that is already playing leaves it running. Any other name, or the same
    /// name after PauseBGM, stops the old source and starts the requested one from the beginning
    /// with looping on.
    /// </summary>
    public void PlayBGM(string name)
    {
        if (PlayerPrefs.GetInt("bgm", 1) == 0)
            return;

        if (bgm_Audio != null)
        {
            if (bgm_Audio.clip.name == name && bgm_Audio.isPlaying)
                return;

            bgm_Audio.Stop();
        }
        AudioSource audio = soundTable[name] as AudioSource;
        audio.loop = true;
        audio.Play();
        bgm_Audio = audio;
    }

    /// <summary>
    /// Leaves bgm_Audio set and ignores the bgm preference.
    /// </summary>
    public void PauseBGM()
    {
        if (bgm_Audio != null)
        {
            bgm_Audio.Pause();
        }
    }
}
