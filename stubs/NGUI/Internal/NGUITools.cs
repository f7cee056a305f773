// Stand-in for the NGUI plug-in (NGUITools): the static helpers the screens call to add, find,
// show, hide and destroy objects.
using UnityEngine;

public static class NGUITools
{
    static AudioListener mListener;
    static float mGlobalVolume = 1f;

    /// <summary>
    /// Kept only in this static field here and reset to 1 on each run; NGUI's own soundVolume loads
    /// and saves it in PlayerPrefs.
    /// </summary>
    public static float soundVolume
    {
        get { return mGlobalVolume; }
        set { mGlobalVolume = value; }
    }

    public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
    {
        volume *= soundVolume;
        if (clip != null && volume > 0.01f)
        {
            if (mListener == null || !GetActive(mListener))
            {
                mListener = Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;
                if (mListener == null)
                {
                    Camera cam = Camera.main;
                    if (cam != null) mListener = cam.gameObject.AddComponent<AudioListener>();
                }
            }
            if (mListener != null && mListener.enabled && GetActive(mListener.gameObject))
            {
                AudioSource source = mListener.GetComponent<AudioSource>();
                if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
                source.pitch = pitch;
                source.PlayOneShot(clip, volume);
                return source;
            }
        }
        return null;
    }

    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // A UI root as NGUI makes one: "UI Root" (UIRoot, the panel returned) and under it "Camera", the camera that
    // UICamera makes the event camera (UICamera.mainCamera).
    public static UIPanel CreateUI(bool advanced3D)
    {
        GameObject root = new GameObject(advanced3D ? "UI Root (3D)" : "UI Root");
        root.AddComponent<UIRoot>();
        GameObject cam = AddChild(root);
        cam.name = "Camera";
        cam.AddComponent<Camera>().orthographic = !advanced3D;
        cam.AddComponent<UICamera>();
        return root.AddComponent<UIPanel>();
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        return AddChild(parent, (Object)prefab);
    }

    // The product's copy also takes a loaded asset as an Object (ResourceSystem.NewObject returns one).
    public static GameObject AddChild(GameObject parent, Object prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            Transform t = go.transform.parent;
            while (t != null && comp == null)
            {
                comp = t.gameObject.GetComponent<T>();
                t = t.parent;
            }
        }
        return comp;
    }

    public static T FindInParents<T>(Transform trans) where T : Component
    {
        if (trans == null) return null;
        return FindInParents<T>(trans.gameObject);
    }

    /// <summary>
    /// Always uses Object.Destroy, even in the editor outside play mode; NGUI's own Destroy falls
    /// back to DestroyImmediate when the application is not playing.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj != null)
        {
            if (obj is GameObject)
            {
                GameObject go = obj as GameObject;
                go.transform.parent = null;
            }
            Object.Destroy(obj);
        }
    }

    /// <summary>
    /// Always destroys at once; NGUI's own DestroyImmediate does so only in the editor and uses
    /// Object.Destroy in a built player.
    /// </summary>
    public static void DestroyImmediate(Object obj)
    {
        if (obj != null)
        {
            Object.DestroyImmediate(obj);
        }
    }

    public static void MarkParentAsChanged(GameObject go)
    {
        UIRect[] rects = go.GetComponentsInChildren<UIRect>();
        for (int i = 0, imax = rects.Length; i < imax; ++i)
        {
            rects[i].ParentHasChanged();
        }
    }

    static void Activate(Transform t, bool compatibilityMode)
    {
        t.gameObject.SetActive(true);
        if (compatibilityMode)
        {
            // One active child means the children keep their own state; when all are off, the
            // whole branch is switched on with the parent.
            for (int i = 0, imax = t.childCount; i < imax; ++i)
            {
                Transform child = t.GetChild(i);
                if (child.gameObject.activeSelf) return;
            }
            for (int i = 0, imax = t.childCount; i < imax; ++i)
            {
                Transform child = t.GetChild(i);
                Activate(child, true);
            }
        }
    }

    public static void SetActive(GameObject go, bool state)
    {
        SetActive(go, state, true);
    }

    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go)
        {
            if (state) Activate(go.transform, compatibilityMode);
            else go.SetActive(false);
        }
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        Transform t = go.transform;
        for (int i = 0, imax = t.childCount; i < imax; ++i)
        {
            t.GetChild(i).gameObject.SetActive(state);
        }
    }

    public static bool GetActive(Behaviour mb)
    {
        return mb && mb.enabled && mb.gameObject.activeInHierarchy;
    }

    public static bool GetActive(GameObject go)
    {
        return go && go.activeInHierarchy;
    }
}
