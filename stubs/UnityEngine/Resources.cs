// Stand-in for the Unity engine (UnityEngine.Resources): loads assets from the Resources folder (Application.dataPath/Resources unless set).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed partial class Resources
    {
        private static string s_RootPath;
        private static FolderSource s_Source;
        private static string s_SourceRoot;

        // The folder that stands for the project's Resources folders.
        public static string RootPath
        {
            get { return s_RootPath ?? Path.Combine(Application.dataPath, "Resources"); }
            set { s_RootPath = value; }
        }

        private static FolderSource Source
        {
            get
            {
                string root = RootPath;
                if (s_Source == null || s_SourceRoot != root)
                {
                    s_Source = new FolderSource(root);
                    s_SourceRoot = root;
                }
                return s_Source;
            }
        }

        public static Object Load(string path)
        {
            return Source.Load(path, typeof(Object), true);
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return Source.Load(path, systemTypeInstance, true);
        }

        public static T Load<T>(string path) where T : Object
        {
            return Source.Load(path, typeof(T), true) as T;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            // The asset is read at once, before this call returns, and only completion waits for a
            // frame callback. Unity loads it in the background.
            r.m_Asset = Source.Load(path, type, true);
            EngineLoop.AddFrameCallback(r.SetDone);
            return r;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return LoadAsync(path, typeof(T));
        }

        public static Object[] LoadAll(string path)
        {
            return Source.LoadAll(path, typeof(Object)).ToArray();
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return Source.LoadAll(path, systemTypeInstance).ToArray();
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            foreach (Object o in Source.LoadAll(path, typeof(T)))
                list.Add((T)o);
            return list.ToArray();
        }

        /// <summary>
        /// This stub has an empty body, so nothing is unloaded. Unity frees the given asset from
        /// memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        // Loaded assets are read again from the folder on the next Load.
        public static AsyncOperation UnloadUnusedAssets()
        {
            Source.ForgetCache();
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }

    public sealed partial class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset
        {
            get { return m_Asset; }
        }
    }

    // An asset bundle: a folder, or a zip archive of asset files (from a file, memory or WWW).
    public sealed partial class AssetBundle : Object
    {
        private AssetSource m_Source;
        private string m_MainAssetName;

        private static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        private AssetBundle(AssetSource source, string name)
        {
            m_Source = source;
            this.name = name ?? string.Empty;
            lock (s_Loaded)
                s_Loaded.Add(this);
        }

        // A scene description held by a loaded bundle (a bundle made from a scene holds "<name>.unity" or "<name>.json").
        internal static string FindSceneJson(string sceneName)
        {
            lock (s_Loaded)
            {
                s_Loaded.RemoveAll(b => b.m_Destroyed);
                foreach (AssetBundle b in s_Loaded)
                {
                    string entry = b.m_Source.FindEntry(sceneName + ".unity") ?? b.m_Source.FindEntry(sceneName + ".json");
                    if (entry != null)
                        return AssetText.Decode(b.m_Source.Read(entry));
                }
            }
            return null;
        }

        internal static AssetBundle FromBytes(byte[] data, string name)
        {
            if (!ZipSource.IsZip(data))
            {
                Debug.LogError("The asset bundle '" + name + "' can't be loaded because it is not a valid asset bundle.");
                return null;
            }
            return new AssetBundle(new ZipSource(data), name);
        }

        public static AssetBundle CreateFromFile(string path)
        {
            if (Directory.Exists(path))
                return new AssetBundle(new FolderSource(path), Path.GetFileName(path));
            if (!File.Exists(path))
                return null;
            return FromBytes(File.ReadAllBytes(path), Path.GetFileName(path));
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return CreateFromFile(path);
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return FromBytes(binary, string.Empty);
        }

        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            // The bundle is built before this call returns, and only completion waits for a frame
            // callback. Unity creates it in the background.
            r.m_AssetBundle = FromBytes(binary, string.Empty);
            EngineLoop.AddFrameCallback(r.SetDone);
            return r;
        }

        // The main asset: the one named in a "mainAsset.txt" entry, else the first prefab, else the first asset.
        public Object mainAsset
        {
            get
            {
                if (m_MainAssetName == null)
                {
                    string main = m_Source.FindEntry("mainAsset.txt");
                    if (main != null)
                    {
                        m_MainAssetName = AssetText.Decode(m_Source.Read(main)).Trim();
                    }
                    else
                    {
                        List<string> names = new List<string>(m_Source.AllNames());
                        names.Sort(StringComparer.Ordinal);
                        string pick = names.Find(n => n.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase));
                        m_MainAssetName = pick ?? (names.Count > 0 ? names[0] : string.Empty);
                    }
                }
                return m_MainAssetName.Length > 0 ? m_Source.Load(m_MainAssetName, typeof(Object), false) : null;
            }
        }

        public bool Contains(string name)
        {
            return m_Source.FindEntry(name) != null;
        }

        public Object Load(string name)
        {
            return m_Source.Load(name, typeof(Object), true);
        }

        public Object Load(string name, Type type)
        {
            return m_Source.Load(name, type, true);
        }

        public T Load<T>(string name) where T : Object
        {
            return m_Source.Load(name, typeof(T), true) as T;
        }

        public AssetBundleRequest LoadAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.m_Asset = m_Source.Load(name, type, true);
            EngineLoop.AddFrameCallback(r.SetDone);
            return r;
        }

        public Object[] LoadAll()
        {
            return m_Source.LoadAll(string.Empty, typeof(Object)).ToArray();
        }

        public Object[] LoadAll(Type type)
        {
            return m_Source.LoadAll(string.Empty, type).ToArray();
        }

        public string[] GetAllAssetNames()
        {
            return new List<string>(m_Source.AllNames()).ToArray();
        }

        // Unload(true) also destroys the assets loaded from it.
        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Source.Unload(unloadAllLoadedObjects);
            m_Destroyed = true;
        }
    }

    public sealed partial class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset
        {
            get { return m_Asset; }
        }
    }

    public sealed partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_AssetBundle;

        public AssetBundle assetBundle
        {
            get { return m_AssetBundle; }
        }
    }
}
