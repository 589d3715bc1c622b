// Stand-in for the Unity engine's audio: it plays no sound. An AudioSource is playing for its
// clip's length after Play; an AudioMixer keeps the floats set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public float panStereo;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public Audio.AudioMixerGroup outputAudioMixerGroup;
        float startedAt = -1;

        public bool isPlaying
        {
            get { return startedAt >= 0 && clip != null && (loop || Time.unscaledTime - startedAt < clip.length); }
        }

        public float time
        {
            get { return startedAt < 0 || clip == null ? 0 : (Time.unscaledTime - startedAt) % clip.length; }
            set { startedAt = Time.unscaledTime - value; }
        }

        public void Play() { startedAt = Time.unscaledTime; }
        public void Stop() { startedAt = -1; }
        public void Pause() { startedAt = -1; }
        /// <summary>
        /// Empty: the one-shot clip is never played, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f) { }
    }

    public class AudioListener : Behaviour
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }

    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>
        /// Stores any name and returns true; Unity returns false when no exposed parameter has that
        /// name.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            floats[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return floats.TryGetValue(name, out value);
        }
    }
}
