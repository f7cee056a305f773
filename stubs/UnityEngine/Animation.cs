// Stand-in for the Unity engine: legacy Animation with its clips and states, and AnimationCurve. Clip time runs on Time.time; nothing is posed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1,
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2,
    }

    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1,
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1,
        BasedOnClipBounds = 2,
        BasedOnUserBounds = 3,
    }

    public sealed partial class AnimationClip : Object
    {
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    public sealed partial class AnimationState
    {
        private float m_Time;
        private float m_LastTick;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            m_LastTick = Time.time;
        }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; } = 1f;
        public int layer { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }

        private bool m_Enabled;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                Tick();
                m_Enabled = value;
            }
        }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }

        // The time advances with the game clock while the state is enabled.
        public float time
        {
            get
            {
                Tick();
                return m_Time;
            }
            set
            {
                m_Time = value;
                m_LastTick = Time.time;
            }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 1f; }
            set { time = value * length; }
        }

        internal bool Playing
        {
            get
            {
                if (!m_Enabled)
                    return false;
                WrapMode mode = wrapMode;
                if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever)
                    return true;
                float t = time;
                return speed >= 0f ? t < length : t > 0f;
            }
        }

        private void Tick()
        {
            if (m_Enabled)
                m_Time += (Time.time - m_LastTick) * speed;
            m_LastTick = Time.time;
        }
    }

    public sealed partial class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public bool animatePhysics { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in m_States)
                {
                    if (s.name == name)
                        return s;
                }
                return null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_States)
                {
                    if (s.Playing)
                        return true;
                }
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.Playing;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            AnimationState s = new AnimationState(clip, newName);
            s.wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : wrapMode;
            m_States.Add(s);
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public int GetClipCount()
        {
            return m_States.Count;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s != null ? s.clip : null;
        }

        public bool Play()
        {
            if (clip == null)
                return false;
            if (this[clip.name] == null)
                AddClip(clip, clip.name);
            return Play(clip.name, PlayMode.StopSameLayer);
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(PlayMode mode)
        {
            // The mode is ignored and only the same layer stops, unlike Unity, where StopAll stops
            // every state.
            return Play();
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState target = this[animation];
            if (target == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in m_States)
            {
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer))
                    s.enabled = false;
            }
            // A state that is already playing is rewound here, unlike Unity, which leaves a
            // playing state's time as it is.
            target.time = 0f;
            target.enabled = true;
            return true;
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            // fadeLength is ignored: the clip starts at once and others on its layer stop, unlike
            // Unity, which fades over fadeLength.
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation, mode);
        }

        public void Blend(string animation)
        {
            // The state is only enabled, unlike Unity, which fades its weight toward the target
            // over time.
            AnimationState s = this[animation];
            if (s != null)
                s.enabled = true;
        }

        public AnimationState PlayQueued(string animation)
        {
            // The clip plays at once, unlike Unity, which queues it until the others finish.
            Play(animation);
            return this[animation];
        }

        public void Stop()
        {
            foreach (AnimationState s in m_States)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.enabled = false;
                s.time = 0f;
            }
        }

        public void Rewind()
        {
            foreach (AnimationState s in m_States)
                s.time = 0f;
        }

        public void Rewind(string name)
        {
            AnimationState s = this[name];
            if (s != null)
                s.time = 0f;
        }

        /// <summary>
        /// Nothing is posed, unlike Unity, which applies the current states to the object.
        /// </summary>
        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return m_States.ToArray().GetEnumerator();
        }
    }

    public partial struct Keyframe
    {
        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
            inTangent = 0f;
            outTangent = 0f;
            tangentMode = 0;
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            tangentMode = 0;
        }

        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    // A curve of keys evaluated with cubic Hermite segments, as Unity does.
    [Serializable]
    public sealed partial class AnimationCurve
    {
        private List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            if (keys != null)
                this.keys = keys;
        }

        public AnimationCurve()
        {
        }

        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set
            {
                m_Keys = new List<Keyframe>(value);
                m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length
        {
            get { return m_Keys.Count; }
        }

        public Keyframe this[int index]
        {
            get { return m_Keys[index]; }
        }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value));
        }

        public int AddKey(Keyframe key)
        {
            for (int i = 0; i < m_Keys.Count; ++i)
            {
                if (m_Keys[i].time == key.time)
                    return -1;
                if (m_Keys[i].time > key.time)
                {
                    m_Keys.Insert(i, key);
                    return i;
                }
            }
            m_Keys.Add(key);
            return m_Keys.Count - 1;
        }

        public int MoveKey(int index, Keyframe key)
        {
            m_Keys.RemoveAt(index);
            return AddKey(key);
        }

        public void RemoveKey(int index)
        {
            m_Keys.RemoveAt(index);
        }

        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0)
                return 0f;
            Keyframe first = m_Keys[0];
            Keyframe last = m_Keys[m_Keys.Count - 1];
            if (m_Keys.Count == 1)
                return first.value;
            float span = last.time - first.time;
            if (time < first.time)
                time = Wrap(time, first.time, span, preWrapMode);
            else if (time > last.time)
                time = Wrap(time, first.time, span, postWrapMode);
            if (time <= first.time)
                return first.value;
            if (time >= last.time)
                return last.value;
            for (int i = 0; i < m_Keys.Count - 1; ++i)
            {
                Keyframe k0 = m_Keys[i];
                Keyframe k1 = m_Keys[i + 1];
                if (time >= k0.time && time <= k1.time)
                {
                    float dt = k1.time - k0.time;
                    if (dt <= 0f)
                        return k1.value;
                    float t = (time - k0.time) / dt;
                    float t2 = t * t;
                    float t3 = t2 * t;
                    float h00 = 2f * t3 - 3f * t2 + 1f;
                    float h10 = t3 - 2f * t2 + t;
                    float h01 = -2f * t3 + 3f * t2;
                    float h11 = t3 - t2;
                    return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
                }
            }
            return last.value;
        }

        private static float Wrap(float time, float start, float span, WrapMode mode)
        {
            if (span <= 0f)
                return start;
            if (mode == WrapMode.Loop)
                return start + Mathf.Repeat(time - start, span);
            if (mode == WrapMode.PingPong)
                return start + Mathf.PingPong(time - start, span);
            return time;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }
}
