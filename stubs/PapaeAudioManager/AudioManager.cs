// Stand-in for Papae AudioManager (Papae.UnitySDK.Managers): clips by name, sound on/off, music volume; the one-shots played are recorded.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Papae.UnitySDK.Managers
{
    public enum MusicTransition { CrossFade = 2 }

    public class AudioManager : MonoBehaviour
    {
        static AudioManager instance;

        // The clips by name; a name not yet in it stands for a clip of the game's audio and gets a blank clip.
        public List<AudioClip> playlist = new List<AudioClip>();

        // The one-shot clips played (names, in order).
        public List<string> PlayedOneShots = new List<string>();

        public bool IsSoundOn { get; set; } = true;

        public float MusicVolume { get; set; } = 1f;

        // The manager of the scene, or a new one (kept across scene loads) on first use.
        public static AudioManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<AudioManager>();
                }
                if (instance == null)
                {
                    GameObject go = new GameObject("AudioManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<AudioManager>();
                }
                return instance;
            }
        }

        public AudioClip GetClipFromPlaylist(string clip_name)
        {
            AudioClip clip = playlist.Find(c => c != null && c.name == clip_name);
            if (clip == null)
            {
                clip = new AudioClip { name = clip_name };
                playlist.Add(clip);
            }
            return clip;
        }

        public void PlayBGM(AudioClip clip, MusicTransition transition)
        {
        }

        // Plays nothing while the sound is off; the callback (the clip's end) is called at once.
        public AudioSource PlayOneShot(AudioClip clip, Action callback = null)
        {
            if (clip == null || !IsSoundOn)
            {
                return null;
            }
            PlayedOneShots.Add(clip.name);
            AudioSource source = GetComponent<AudioSource>();
            if (source == null)
            {
                source = gameObject.AddComponent<AudioSource>();
            }
            callback?.Invoke();
            return source;
        }
    }
}
