// Stand-in for the Unity engine: what Object.Instantiate does. Copies a GameObject hierarchy with its components and the
// field values Unity would serialize (public fields and [SerializeField] ones, of serializable types; every field of the
// engine's own components); a reference to an object inside the copied hierarchy is pointed at its copy.
// NGUI keeps its widgets' state in protected fields marked [SerializeField]; its stand-in does not mark them, so protected
// fields of plain data (numbers, enums, strings, engine value types, engine object references) are copied as well.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcRoot = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null)
                srcRoot = srcComp.gameObject;
            if (srcRoot == null)
            {
                Object copy = (Object)CloneAsset(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            GameObject root;
            EngineLoop.Suspend();
            try
            {
                root = CopyTree(srcRoot, null, map);
                foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
                {
                    Component from = pair.Key as Component;
                    if (from != null && !(from is Transform))
                        CopyFields(from, (Component)pair.Value, map);
                }
                root.name = srcRoot.name + "(Clone)";
                if (parent != null)
                    root.transform.SetParent(parent, false);
                if (setPose)
                {
                    root.transform.position = position;
                    root.transform.rotation = rotation;
                }
            }
            finally
            {
                EngineLoop.Resume(null);
            }
            EngineLoop.RefreshActivation(root);
            if (srcComp != null)
                return (Object)map[srcComp];
            return root;
        }

        private static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name);
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.hideFlags = src.hideFlags;
            dst.isStatic = src.isStatic;
            if (parent != null)
                dst.transform.SetParent(parent, false);
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                    continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = dst;
                dst.m_Components.Add(n);
                EngineLoop.OnComponentAdded(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.m_Children)
                CopyTree(child.gameObject, dst.transform, map);
            return dst;
        }

        private static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engine)
                    {
                        // The engine's own state: all of it, except the object identity and life-cycle.
                        if (t == typeof(Object) || t == typeof(Component) || t == typeof(MonoBehaviour) || t == typeof(GameObject))
                            continue;
                        f.SetValue(to, CopyValue(f.GetValue(from), map, 0, true));
                        continue;
                    }
                    if (!IsSerialized(f))
                        continue;
                    object v;
                    if (TryCopySerialized(f.GetValue(from), f.FieldType, map, 0, out v))
                        f.SetValue(to, v);
                }
            }
        }

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
                return false;
            if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                return false;
            if (f.IsFamily && IsPlainData(f.FieldType))
                return true;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        private static bool IsPlainData(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || (IsEngineType(t) && t.IsValueType) || typeof(Object).IsAssignableFrom(t);
        }

        private static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal))
                return true;
            if (typeof(Object).IsAssignableFrom(t))
                return true;
            if (IsEngineType(t) && t.IsValueType)
                return true;
            // Arrays whose elements are arrays or lists pass this check and are copied, while
            // Unity does not serialize such nested containers and so does not copy them.
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            // The same holds for lists of lists or of arrays.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType)
                return false;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static bool TryCopySerialized(object value, Type declared, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = null;
            if (!IsSerializableType(declared) || depth > 7)
                return false;
            // A null [Serializable] class field stays null here, and a derived instance is copied
            // as its own runtime type; Unity stores such classes inline by their declared type, so
            // its clone gets a new instance of the declared type in both cases.
            result = CopyValue(value, map, depth, false);
            return true;
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth, bool engine)
        {
            if (value == null)
                return null;
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType)
                return value;
            Array arr = value as Array;
            if (arr != null)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; ++i)
                    copy.SetValue(CopyValue(arr.GetValue(i), map, depth + 1, engine), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)value)
                    list.Add(CopyValue(e, map, depth + 1, engine));
                return list;
            }
            if (engine || depth > 7 || !t.IsDefined(typeof(SerializableAttribute), false) || typeof(Delegate).IsAssignableFrom(t))
                return value;
            object inst;
            try
            {
                inst = Activator.CreateInstance(t, true);
            }
            catch (MissingMethodException)
            {
                return value;
            }
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
            {
                foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // The engine's own serializable classes (AnimationCurve) keep all their state.
                    if (IsEngineType(bt))
                    {
                        f.SetValue(inst, CopyValue(f.GetValue(value), map, depth + 1, false));
                        continue;
                    }
                    if (!IsSerialized(f))
                        continue;
                    object v;
                    if (TryCopySerialized(f.GetValue(value), f.FieldType, map, depth + 1, out v))
                        f.SetValue(inst, v);
                }
            }
            return inst;
        }

        // Assets (textures, materials, ...): a shallow copy that is a new object.
        private static object CloneAsset(Object original)
        {
            MethodInfo mc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            Object copy = (Object)mc.Invoke(original, null);
            copy.AssignNewInstanceId();
            return copy;
        }

        private sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(Object a, Object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(Object o)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
