// Stand-in for the Unity engine: calls script message methods (Awake, Update, SendMessage targets, ...) by name, public or not, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        private static MethodInfo[] FindAll(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!s_Cache.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo[]>();
                s_Cache[type] = byName;
            }
            MethodInfo[] found;
            if (!byName.TryGetValue(name, out found))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                // The most derived declaration first; private methods of base classes count too.
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1)
                            list.Add(mi);
                    }
                }
                found = list.ToArray();
                byName[name] = found;
            }
            return found;
        }

        // A method of that name: with one parameter when argCount is 1 (else any), or with none.
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            MethodInfo[] all = FindAll(type, name);
            foreach (MethodInfo mi in all)
            {
                if (mi.GetParameters().Length == argCount)
                    return mi;
            }
            return all.Length > 0 ? all[0] : null;
        }

        internal static bool HasMethod(Type type, string name)
        {
            return FindAll(type, name).Length > 0;
        }

        internal static object Invoke(MonoBehaviour target, MethodInfo mi, object value)
        {
            ParameterInfo[] ps = mi.GetParameters();
            object[] args;
            if (ps.Length == 0)
            {
                args = null;
            }
            else
            {
                object v = value;
                if (v == null && ps[0].ParameterType.IsValueType)
                    v = Activator.CreateInstance(ps[0].ParameterType);
                args = new object[] { v };
            }
            try
            {
                return mi.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target);
                return null;
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e, target);
                return null;
            }
        }

        // Calls a message method on a script; a method that returns IEnumerator runs as a coroutine. Returns whether it existed.
        internal static bool Call(MonoBehaviour target, string name, object value, int argCount)
        {
            MethodInfo mi = FindMethod(target.GetType(), name, argCount);
            if (mi == null)
                return false;
            object ret = Invoke(target, mi, value);
            IEnumerator routine = ret as IEnumerator;
            if (routine != null)
                EngineLoop.StartCoroutine(target, routine, null);
            return true;
        }

        internal static bool SendToObject(GameObject go, string name, object value, bool includeDisabled)
        {
            if (go == null || !go.activeInHierarchy)
                return false;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed || (!includeDisabled && !mb.enabled))
                    continue;
                received |= Call(mb, name, value, value != null ? 1 : 0);
            }
            return received;
        }
    }
}
