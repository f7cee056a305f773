// Stand-in for the NGUI plug-in (EventDelegate): a callback, or a method of a target named as in the
// inspector, kept in the lists that buttons, toggles, inputs and tweens execute. Its target and method name are
// serialized, so a list set in a prefab survives Instantiate and calls the copy's target.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] private MonoBehaviour mTarget;
    [SerializeField] private string mMethodName;
    [System.NonSerialized] private Callback mCachedCallback;

    public bool oneShot = false;

    public EventDelegate() { }

    public EventDelegate(Callback call)
    {
        Set(call);
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        Set(target, methodName);
    }

    public MonoBehaviour target
    {
        get { return mTarget; }
        set { mTarget = value; mCachedCallback = null; }
    }

    public string methodName
    {
        get { return mMethodName; }
        set { mMethodName = value; mCachedCallback = null; }
    }

    public bool isValid
    {
        get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
    }

    public bool isEnabled
    {
        get
        {
            if (mCachedCallback != null) return true;
            return mTarget != null && mTarget.enabled;
        }
    }

    void Set(Callback call)
    {
        mCachedCallback = call;
        if (call != null)
        {
            mTarget = call.Target as MonoBehaviour;
            mMethodName = call.Method.Name;
        }
        else
        {
            mTarget = null;
            mMethodName = null;
        }
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
        mCachedCallback = null;
    }

    Callback GetCallback()
    {
        if (mCachedCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            // Only a parameterless method is found, so a named method that takes arguments gives
            // no callback and Execute returns false; NGUI's EventDelegate can also call methods
            // with parameters set in the inspector.
            MethodInfo method = mTarget.GetType().GetMethod(mMethodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                mCachedCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, method);
            }
        }
        return mCachedCallback;
    }

    public bool Execute()
    {
        Callback call = GetCallback();
        if (call != null)
        {
            call();
            return true;
        }
        return false;
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return !isValid;
        if (obj is Callback)
        {
            Callback callback = obj as Callback;
            if (callback.Equals(mCachedCallback)) return true;
            MonoBehaviour mb = callback.Target as MonoBehaviour;
            return mTarget != null && mTarget == mb && mMethodName == callback.Method.Name;
        }
        if (obj is EventDelegate)
        {
            EventDelegate del = obj as EventDelegate;
            if (mCachedCallback != null && del.mCachedCallback != null) return mCachedCallback.Equals(del.mCachedCallback);
            return mTarget != null && mTarget == del.mTarget && mMethodName == del.mMethodName;
        }
        return false;
    }

    public override int GetHashCode()
    {
        return mMethodName != null ? mMethodName.GetHashCode() : 0;
    }

    public override string ToString()
    {
        if (mTarget != null) return mTarget.GetType().Name + "/" + mMethodName;
        return mMethodName;
    }

    /// <summary>
    /// An exception thrown by a callback leaves this loop and skips the remaining entries, whereas
    /// NGUI catches and logs it for each entry and goes on; null entries are removed here, whereas
    /// NGUI steps over them.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count) break;
            if (list[i] != del) continue;
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list != null)
        {
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                EventDelegate del = list[i];
                if (del != null && del.isValid) return true;
            }
        }
        return false;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list != null)
        {
            EventDelegate del = new EventDelegate(callback);
            list.Clear();
            list.Add(del);
            return del;
        }
        return null;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list != null)
        {
            list.Clear();
            list.Add(del);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list != null)
        {
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                EventDelegate del = list[i];
                if (del != null && del.Equals(callback)) return del;
            }
            EventDelegate ed = new EventDelegate(callback);
            ed.oneShot = oneShot;
            list.Add(ed);
            return ed;
        }
        return null;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        Add(list, ev, ev.oneShot);
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list != null)
        {
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                EventDelegate del = list[i];
                if (del != null && del.Equals(ev)) return;
            }
            EventDelegate copy = new EventDelegate(ev.target, ev.methodName);
            copy.mCachedCallback = ev.mCachedCallback;
            copy.oneShot = oneShot;
            list.Add(copy);
        }
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list != null)
        {
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                EventDelegate del = list[i];
                if (del != null && del.Equals(callback))
                {
                    list.RemoveAt(i);
                    return true;
                }
            }
        }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list != null)
        {
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                EventDelegate del = list[i];
                if (del != null && del.Equals(ev))
                {
                    list.RemoveAt(i);
                    return true;
                }
            }
        }
        return false;
    }
}
