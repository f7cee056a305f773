// Stand-in for the Unity engine (UnityEngine.GameObject): a named node holding components, with activation and lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        /// <summary>
        /// Keeps a node's components in one list with its Transform first, and adds each new
        /// component after those its [RequireComponent] attributes name. Lookups work on the object
        /// itself, down its children depth-first, or up its parents, and skip destroyed components.
        /// The searches down children or up parents pass over inactive objects unless an
        /// includeInactive flag allows them. Activation changes, new components, lookups by name
        /// and destruction are handed to EngineLoop, and messages go through Messages.SendToObject.
        /// </summary>
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_WasActiveInHierarchy;
        internal bool m_DontDestroyOnLoad;
        // A prefab asset: outside the scene, never woken; Instantiate makes scene copies of it.
        internal bool m_IsAsset;
        private Transform m_Transform;
        private int m_Layer;
        private string m_Tag = "Untagged";

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            m_WasActiveInHierarchy = true;
            m_IsAsset = EngineLoop.BuildingAsset;
            EngineLoop.Register(this);
        }

        public GameObject(string name, params Type[] components)
            : this(name)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer
        {
            get { return m_Layer; }
            // Any int is kept here, while Unity rejects a layer outside 0 to 31 with an error.
            set { m_Layer = value; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted as a tag in this stub, while Unity throws for a tag that is
            // not defined in the project; CompareTag likewise only compares strings.
            set { m_Tag = value; }
        }

        public bool isStatic { get; set; }

        public bool CompareTag(string tag)
        {
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf)
                    return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        // Unity 4 name of activeSelf/SetActive.
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value)
                return;
            m_ActiveSelf = value;
            EngineLoop.RefreshActivation(this);
        }

        // ---- components ----
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
                return m_Transform;
            // [RequireComponent]: the components a script needs come first.
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && GetComponent(t) == null)
                        AddComponent(t);
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            EngineLoop.OnComponentAdded(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(string className)
        {
            Type t = EngineLoop.FindType(className);
            if (t == null)
            {
                Debug.LogError("AddComponent: no script class named " + className);
                return null;
            }
            return AddComponent(t);
        }

        internal void GetComponentsOnSelf(Type type, List<Component> result)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    result.Add(c);
            }
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    return c;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type))
                    return c;
            }
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            GetComponentsOnSelf(type, list);
            return list.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<Component> list = new List<Component>();
            GetComponentsOnSelf(typeof(T), list);
            return ConvertArray<T>(list);
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        private void CollectInChildren(Type type, bool includeInactive, List<Component> result)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            GetComponentsOnSelf(type, result);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.gameObject.CollectInChildren(type, includeInactive, result);
        }

        public Component GetComponentInChildren(Type type)
        {
            return GetComponentInChildren(type, false);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.Count > 0 ? list[0] : null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T), false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            return ConvertArray<T>(list);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy)
                    continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        public T GetComponentInParent<T>()
        {
            return (T)(object)GetComponentInParent(typeof(T));
        }

        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy)
                    t.gameObject.GetComponentsOnSelf(type, list);
            }
            return list.ToArray();
        }

        public T[] GetComponentsInParent<T>()
        {
            return GetComponentsInParent<T>(false);
        }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            return ConvertArray<T>(new List<Component>(GetComponentsInParent(typeof(T), includeInactive)));
        }

        internal static T[] ConvertArray<T>(List<Component> list)
        {
            T[] arr = new T[list.Count];
            for (int i = 0; i < list.Count; ++i)
                arr[i] = (T)(object)list[i];
            return arr;
        }

        // ---- messages ----
        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Messages.SendToObject(this, methodName, value, true);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName)
        {
            SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            SendMessageUpwards(methodName, null, options);
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = m_Transform; t != null; t = t.parent)
                received |= Messages.SendToObject(t.gameObject, methodName, value, true);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = Broadcast(methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        private bool Broadcast(string methodName, object parameter)
        {
            if (!activeInHierarchy)
                return false;
            bool received = Messages.SendToObject(this, methodName, parameter, true);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                received |= child.gameObject.Broadcast(methodName, parameter);
            return received;
        }

        // ---- lookups ----
        public static GameObject Find(string name)
        {
            return EngineLoop.FindGameObject(name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here, and null from
        /// FindGameObjectWithTag, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in EngineLoop.AllGameObjects())
            {
                if (go.activeInHierarchy && go.m_Tag == tag)
                    list.Add(go);
            }
            return list.ToArray();
        }

        internal override void DestroyNow()
        {
            EngineLoop.DestroyGameObject(this);
        }
    }
}
