/*
 * Keeps one AudioSource per SourceType as components on a single root object that survives scene
 * loads, creating each source the first time its type is used. Set and Play create sources on
 * demand. The other members act only on types that already have a source and otherwise do nothing
 * or return null.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class AudioSourceService
{

    private GameObject _root;
    public GameObject AudioSourceRoot
    {
        get
        {
            // Unity's null check is also true for a destroyed root, so a new one is made and
            // marked DontDestroyOnLoad.
            if (_root == null)
            {
                _root = new GameObject("AudioSourceRoot");
                GameObject.DontDestroyOnLoad(_root);
            }
            return _root;
        }
    }
    
    public Action<bool> OnSwitchSceneAudoSource;

    public Action<float> OnChangeSceneAudoSource;


    /// <summary>
    /// Each key owns one source, so a new Play on the same type cuts off whatever that source was
    /// playing.
    /// </summary>
    public Dictionary<SourceType, AudioSource> AudioSourceDict = new Dictionary<SourceType, AudioSource>();

    public AudioSourceService()
    {

    }

    public void Initialize()
    {
    }
    /// <summary>
    /// Configures a source without starting it. The first use of a type adds a new AudioSource to
    /// the root.
    /// </summary>
    public void Set(AudioClip clip, SourceType type, bool isLoop = false, bool playOnAwake = false)
    {
        AudioSource audioSource;
        if (AudioSourceDict.ContainsKey(type))
        {
            audioSource = AudioSourceDict[type];
        }
        else
        {
            audioSource = AudioSourceRoot.AddComponent<AudioSource>();
            AudioSourceDict.Add(type, audioSource);
        }
        audioSource.clip = clip;
        audioSource.playOnAwake = playOnAwake;
        audioSource.loop = isLoop;
    }

    public AudioSource Play(AudioClip clip, SourceType type = SourceType.Null, Action endCallback = null, bool loop = false, float volume = 1.0f)
    {
        // The implicit bool of a Unity object is false for both null and destroyed clips, and
        // either one returns null before anything is created.
        if (!clip)
        {
            Debug.Log(clip + "is not exist audio clip.");
            return null;
        }

        // Every call that passes a callback adds a new TimerTools component. It is timed to
        // clip.length, so looping or a later Stop does not change when the callback fires.
        if (endCallback != null)
        {
            TimerTools timer = AudioSourceRoot.AddComponent<TimerTools>();
            timer.AddCallback(clip.length, endCallback);
        }
        AudioSource audioSource;
        // Calls that leave the type at its default of SourceType.Null all share one source.
        if (AudioSourceDict.ContainsKey(type))
        {
            audioSource = AudioSourceDict[type];
        }
        else
        {
            audioSource = AudioSourceRoot.AddComponent<AudioSource>();
            AudioSourceDict.Add(type, audioSource);
        }
        // The source stops before the new clip and settings are applied, so each Play starts the
        // clip from its beginning.
        audioSource.Stop();
        audioSource.loop = loop;
        audioSource.volume = volume;
        audioSource.clip = clip;
        audioSource.Play();
        return audioSource;
    }

    public void SetEnable(AudioClip clip, SourceType type, bool enable)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            // A null clip keeps the source's current clip and only changes its enabled state.
            if (clip)
            {
                AudioSourceDict[type].clip = clip;
            }
            AudioSourceDict[type].enabled = enable;
        }
    }

    public void SetEnable(SourceType type, bool enable)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            AudioSourceDict[type].enabled = enable;
        }
    }

    public void SetVolume(SourceType type, float volume)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            AudioSourceDict[type].volume = volume;
        }
    }

    public void Stop(SourceType type)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            AudioSourceDict[type].Stop();
        }
    }

    public void Play(SourceType type)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            AudioSourceDict[type].Play();
        }
    }

    public AudioSource GetAudioSource(SourceType type)
    {
        if (AudioSourceDict.ContainsKey(type))
        {
            return AudioSourceDict[type];
        }
        return null;
    }

}
