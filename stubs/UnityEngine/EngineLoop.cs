// Stand-in for the Unity engine's player loop: keeps the live objects and runs frames (Start, Update, coroutines, Invoke, LateUpdate, destruction).
// The host program and tests drive it with EngineLoop.RunFrame(deltaTime).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        private class InvokeEntry
        {
            public MonoBehaviour Target;
            public string MethodName;
            public float Time;
            public float RepeatRate;
        }

        private class DestroyEntry
        {
            public Object Target;
            public float Time;
        }

        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();
        private static readonly List<Action> s_FrameCallbacks = new List<Action>();
        private static readonly Dictionary<string, Type> s_TypeCache = new Dictionary<string, Type>();

        // Work that other parts of the stand-in (WWW, asynchronous loads) finish on the main thread once a frame.
        internal static void AddFrameCallback(Action callback)
        {
            lock (s_FrameCallbacks)
                s_FrameCallbacks.Add(callback);
        }

        // ---- frames ----
        // Runs one frame of deltaTime seconds: Start of new scripts, Update, Invoke, coroutines, LateUpdate,
        // end-of-frame coroutines, then the destruction that Destroy() scheduled.
        public static void RunFrame(float deltaTime)
        {
            // Of the per-frame messages, this loop sends Start, Update and LateUpdate but no
            // FixedUpdate or OnGUI, which Unity's loop also sends.
            Time.BeginFrame(deltaTime);

            RunFrameCallbacks();
            RunStarts();

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && IsLive(mb))
                    Messages.Call(mb, "Update", null, 0);
            }

            RunInvokes();
            RunCoroutines(false);
            RunStarts();

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started && IsLive(mb))
                    Messages.Call(mb, "LateUpdate", null, 0);
            }

            RunCoroutines(true);
            RunDestroys();
            RunLevelLoads();
            Time.EndFrame();
        }

        // Runs frames until the condition holds or maxFrames ran; returns whether it holds.
        public static bool RunFramesUntil(Func<bool> condition, int maxFrames, float deltaTime)
        {
            for (int i = 0; i < maxFrames; ++i)
            {
                if (condition())
                    return true;
                RunFrame(deltaTime);
            }
            return condition();
        }

        // Destroys every object, cancels all coroutines and Invokes, and sets the clock back (for tests and a restart).
        public static void Reset()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (!go.m_Destroyed && go.transform.parent == null)
                    DestroyGameObject(go);
            }
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            s_LevelRequests.Clear();
            lock (s_FrameCallbacks)
                s_FrameCallbacks.Clear();
            Time.ResetClock();
        }

        public static int LiveObjectCount
        {
            get { return s_GameObjects.Count; }
        }

        private static bool IsLive(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject != null && mb.m_GameObject.activeInHierarchy;
        }

        private static void RunFrameCallbacks()
        {
            Action[] callbacks;
            lock (s_FrameCallbacks)
            {
                callbacks = s_FrameCallbacks.ToArray();
                s_FrameCallbacks.Clear();
            }
            foreach (Action a in callbacks)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (!mb.m_Started && mb.m_Awoken && IsLive(mb))
                    {
                        mb.m_Started = true;
                        any = true;
                        Messages.Call(mb, "Start", null, 0);
                    }
                }
            }
        }

        // ---- registration and activation ----
        internal static void Register(GameObject go)
        {
            if (!go.m_IsAsset)
                s_GameObjects.Add(go);
        }

        private static int s_BuildingAsset;

        internal static bool BuildingAsset
        {
            get { return s_BuildingAsset > 0; }
        }

        internal static void BeginAsset()
        {
            ++s_BuildingAsset;
        }

        internal static void EndAsset()
        {
            --s_BuildingAsset;
        }

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            return s_GameObjects.ToArray();
        }

        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.m_GameObject.m_IsAsset)
                return;
            s_Behaviours.Add(mb);
            if (s_Suspended > 0)
                return;
            if (c.m_GameObject.activeInHierarchy)
                Activate(mb);
        }

        // While suspended (Instantiate builds a copy), added scripts get no Awake/OnEnable until the copy is whole.
        private static int s_Suspended;

        internal static void Suspend()
        {
            ++s_Suspended;
        }

        internal static void Resume(GameObject root)
        {
            --s_Suspended;
            if (s_Suspended == 0 && root != null)
                RefreshActivation(root);
        }

        private static void Activate(MonoBehaviour mb)
        {
            if (mb.m_Destroyed)
                return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake", null, 0);
            }
            if (!mb.m_Destroyed && mb.m_Enabled && !mb.m_OnEnableCalled && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Messages.Call(mb, "OnEnable", null, 0);
            }
        }

        private static void Deactivate(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Messages.Call(mb, "OnDisable", null, 0);
            }
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || mb.m_GameObject == null || mb.m_GameObject.m_IsAsset || s_Suspended > 0)
                return;
            if (b.m_Enabled)
            {
                if (mb.m_GameObject.activeInHierarchy)
                    Activate(mb);
            }
            else
            {
                Deactivate(mb);
            }
        }

        // After SetActive or a change of parent: Awake/OnEnable for what became active, OnDisable for what did not stay so.
        internal static void RefreshActivation(GameObject go)
        {
            if (s_Suspended > 0 || go.m_Destroyed || go.m_IsAsset)
                return;
            bool active = go.activeInHierarchy;
            go.m_WasActiveInHierarchy = active;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                    continue;
                if (active)
                {
                    Activate(mb);
                }
                else
                {
                    Deactivate(mb);
                    // Deactivating a GameObject stops the coroutines of its scripts.
                    StopCoroutines(mb, co => true);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                RefreshActivation(child.gameObject);
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object obj, float t)
        {
            foreach (DestroyEntry e in s_Destroys)
            {
                if (ReferenceEquals(e.Target, obj))
                    return;
            }
            s_Destroys.Add(new DestroyEntry { Target = obj, Time = Time.time + Math.Max(0f, t) });
        }

        private static void RunDestroys()
        {
            foreach (DestroyEntry e in s_Destroys.ToArray())
            {
                if (e.Time <= Time.time)
                {
                    s_Destroys.Remove(e);
                    if (!e.Target.m_Destroyed)
                        e.Target.DestroyNow();
                }
            }
        }

        private static void CollectTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.m_Children.ToArray())
                CollectTree(child.gameObject, list);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed)
                return;
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_Destroyed)
                        Deactivate(mb);
                }
            }
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && !mb.m_Destroyed && mb.m_Awoken)
                        Messages.Call(mb, "OnDestroy", null, 0);
                }
            }
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_Components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                    {
                        StopCoroutines(mb, co => true);
                        CancelInvoke(mb, null);
                        s_Behaviours.Remove(mb);
                    }
                    c.m_Destroyed = true;
                }
                g.m_Destroyed = true;
                s_GameObjects.Remove(g);
            }
            go.transform.DetachFromParentForDestroy();
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed)
                return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Deactivate(mb);
                if (mb.m_Awoken)
                    Messages.Call(mb, "OnDestroy", null, 0);
                StopCoroutines(mb, co => true);
                CancelInvoke(mb, null);
                s_Behaviours.Remove(mb);
            }
            c.m_Destroyed = true;
            if (c.m_GameObject != null)
                c.m_GameObject.m_Components.Remove(c);
        }

        // Loading a level: every root object not kept by DontDestroyOnLoad goes.
        internal static void DestroySceneObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (!go.m_Destroyed && go.transform.parent == null && !go.m_DontDestroyOnLoad)
                    DestroyGameObject(go);
            }
        }

        // ---- lookups ----
        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in s_GameObjects)
            {
                if (go.m_Destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy)
                    continue;
                Transform t = go.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0; --i)
                {
                    t = t.parent;
                    if (t == null || t.name != parts[i])
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok && fromRoot && t.parent != null)
                    ok = false;
                if (ok)
                    return go;
            }
            return null;
        }

        internal static IEnumerable<Object> FindLiveObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy))
                    continue;
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                        yield return c;
                }
            }
        }

        // A script class by its name (AddComponent(string)).
        internal static Type FindType(string className)
        {
            Type found;
            if (s_TypeCache.TryGetValue(className, out found))
                return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == className || t.FullName == className) && typeof(Component).IsAssignableFrom(t))
                    {
                        found = t;
                        break;
                    }
                }
                if (found != null)
                    break;
            }
            s_TypeCache[className] = found;
            return found;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
                return null;
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_Root = routine;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (ReferenceEquals(co.m_Owner, owner) && match(co))
                    Finish(co);
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            s_Coroutines.Remove(co);
        }

        // Runs the coroutine until it yields something to wait on, or ends.
        private static void Step(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0)
                {
                    Finish(co);
                    return;
                }
                IEnumerator top = co.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, co.m_Owner);
                    Finish(co);
                    return;
                }
                if (co.m_Done)
                    return;
                if (!more)
                {
                    co.m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = y;
                co.m_ResumeFrame = Time.frameCount + 1;
                co.m_AtEndOfFrame = y is WaitForEndOfFrame;
                WaitForSeconds wfs = y as WaitForSeconds;
                co.m_ResumeTime = wfs != null ? Time.time + wfs.m_Seconds : 0f;
                return;
            }
        }

        private static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.m_AtEndOfFrame)
                return endOfFrame;
            if (endOfFrame)
                return false;
            if (Time.frameCount < co.m_ResumeFrame)
                return false;
            if (co.m_Wait is WaitForSeconds)
                return Time.time >= co.m_ResumeTime;
            YieldInstruction yi = co.m_Wait as YieldInstruction;
            if (yi != null)
                return !yi.KeepWaiting;
            return true;
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || !Ready(co, endOfFrame))
                    continue;
                // WaitForEndOfFrame resumes at the end of the frame it was yielded in.
                if (endOfFrame && Time.frameCount + 1 < co.m_ResumeFrame)
                    continue;
                co.m_Wait = null;
                co.m_AtEndOfFrame = false;
                Step(co);
            }
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour target, string methodName, float time, float repeatRate)
        {
            s_Invokes.Add(new InvokeEntry { Target = target, MethodName = methodName, Time = Time.time + time, RepeatRate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour target, string methodName)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.Target, target) && (methodName == null || e.MethodName == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour target, string methodName)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.Target, target) && (methodName == null || e.MethodName == methodName));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e))
                    continue;
                if (e.Target.m_Destroyed)
                {
                    s_Invokes.Remove(e);
                    continue;
                }
                if (e.Time > Time.time)
                    continue;
                if (e.RepeatRate > 0f)
                    e.Time += e.RepeatRate;
                else
                    s_Invokes.Remove(e);
                if (!Messages.Call(e.Target, e.MethodName, null, 0))
                    Debug.LogError("Trying to Invoke method: " + e.Target.GetType().Name + "." + e.MethodName + " couldn't be called.");
            }
        }
    }
}
