/*
 * Plays the game's music and sound clips (loaded by path) unless muted. Muting the music stops it;
 * a clip that is already playing under a name is replaced by the next one of that name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
    public class SoundComponent : Component
    {
        public static SoundComponent Instance;

        public readonly Dictionary<string, AudioClip> PlayingClips = new Dictionary<string, AudioClip>();
        public AudioClip Music;
        private bool musicMute;

        public SoundComponent()
        {
            Instance = this;
        }

        public bool MusicMute
        {
            get { return musicMute; }
            set
            {
                musicMute = value;
                if (value) Music = null;
            }
        }

        public bool SoundMute { get; set; }

        public void PlayClip(string name, float volume = 1)
        {
            if (SoundMute) return;
            PlayingClips[name] = Resources.Load<AudioClip>(name);
        }

        public void PlayMusic(string name, float fadeInTime = 0, float volume = 1, bool isLoop = true, bool forceReplay = false)
        {
            if (MusicMute) return;
            if (forceReplay || Music == null || Music.name != System.IO.Path.GetFileName(name))
                Music = Resources.Load<AudioClip>(name);
        }

        public void Stop(string name)
        {
            PlayingClips.Remove(name);
        }
    }
}
