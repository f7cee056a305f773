// Stand-in for the Unity engine: audio sources, clips and the listener. They keep their settings and play state; no sound is made.
namespace UnityEngine
{
    public sealed partial class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        public bool isReadyToPlay { get { return true; } }

        internal static AudioClip Placeholder(string name)
        {
            AudioClip c = new AudioClip();
            c.name = name;
            return c;
        }
    }

    public sealed partial class AudioSource : Behaviour
    {
        private float m_PlayStart = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float time { get; set; }

        // Playing lasts the clip's length (placeholder clips have none), or for ever when looping.
        public bool isPlaying
        {
            get
            {
                if (m_PlayStart < 0f || clip == null)
                    return false;
                return loop || Time.time - m_PlayStart < clip.length;
            }
        }

        public void Play()
        {
            m_PlayStart = Time.time;
        }

        /// <summary>
        /// The delay is ignored and playback starts at once, while Unity delays the start by that
        /// many samples.
        /// </summary>
        public void Play(ulong delay)
        {
            Play();
        }

        public void PlayDelayed(float delay)
        {
            m_PlayStart = Time.time + delay;
        }

        /// <summary>
        /// Does nothing here, unlike Unity, which plays the clip alongside any current sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
            m_PlayStart = -1f;
        }

        /// <summary>
        /// Same as Stop here, while Unity keeps the playback position so it can resume.
        /// </summary>
        public void Pause()
        {
            m_PlayStart = -1f;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
        }
    }

    public sealed partial class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }
}
