// Stand-in for the Unity engine (UnityEngine.Object): the base of every engine object, its lifetime and the "fake null" of a destroyed object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        private static int s_NextInstanceId = 1;

        private int m_InstanceId;
        private string m_Name = string.Empty;
        internal bool m_Destroyed;

        public Object()
        {
            // Instance IDs here count up from 1, so objects made at runtime get positive IDs,
            // whereas Unity gives objects created at runtime negative instance IDs.
            m_InstanceId = s_NextInstanceId++;
        }

        internal void AssignNewInstanceId()
        {
            m_InstanceId = s_NextInstanceId++;
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object))
                return false;
            return CompareBaseObjects(this, o);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNativeObjectAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.m_Destroyed;
        }

        private static bool CompareBaseObjects(Object lhs, Object rhs)
        {
            bool lhsNull = ReferenceEquals(lhs, null);
            bool rhsNull = ReferenceEquals(rhs, null);
            if (lhsNull && rhsNull)
                return true;
            if (rhsNull)
                return !IsNativeObjectAlive(lhs);
            if (lhsNull)
                return !IsNativeObjectAlive(rhs);
            return ReferenceEquals(lhs, rhs);
        }

        public static implicit operator bool(Object exists)
        {
            return IsNativeObjectAlive(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareBaseObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareBaseObjects(x, y);
        }

        // Destruction: Destroy takes effect at the end of the frame (or after t seconds), DestroyImmediate now.
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed)
                return;
            EngineLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed)
                return;
            // allowDestroyingAssets is ignored in this stub, which destroys the object either way;
            // Unity refuses to destroy an asset unless that argument is true.
            obj.DestroyNow();
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DestroyObject(Object obj, float t)
        {
            Destroy(obj, t);
        }

        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null)
            {
                Component c = target as Component;
                if (c != null)
                    go = c.gameObject;
            }
            // A child object marks its root here; Unity's DontDestroyOnLoad only works for root
            // GameObjects or components on root GameObjects.
            if (go != null)
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // Instantiate: copies the hierarchy of a GameObject (or of a component's GameObject) with its components
        // and their serialized field values; references inside the copied hierarchy point at the copies.
        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineLoop.FindLiveObjects(type, false))
                return o;
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return new List<Object>(EngineLoop.FindLiveObjects(type, false)).ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in EngineLoop.FindLiveObjects(typeof(T), false))
                list.Add((T)o);
            return list.ToArray();
        }
    }
}
