// Stand-in for the Unity engine's scene loading (Application.LoadLevel/LoadLevelAsync): at the end of the frame the objects
// of the old scene go (except DontDestroyOnLoad ones) and the new scene's objects are built from its JSON description
// (EngineLoop.ScenesPath/<name>.json, or a loaded asset bundle); a scene without a description is empty.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        private class LevelRequest
        {
            public string Name;
            public bool Additive;
            public AsyncOperation Operation;
        }

        private static readonly List<LevelRequest> s_LevelRequests = new List<LevelRequest>();
        private static readonly List<string> s_SceneNames = new List<string>();
        private static string s_ScenesPath;

        public static string ScenesPath
        {
            get { return s_ScenesPath ?? Path.Combine(Application.dataPath, "Scenes"); }
            set { s_ScenesPath = value; }
        }

        internal static AsyncOperation QueueLevel(string name, bool additive)
        {
            LevelRequest r = new LevelRequest { Name = name, Additive = additive, Operation = new AsyncOperation() };
            s_LevelRequests.Add(r);
            Application.isLoadingLevel = true;
            return r.Operation;
        }

        internal static string SceneNameAt(int index)
        {
            return index >= 0 && index < s_SceneNames.Count ? s_SceneNames[index] : null;
        }

        private static int SceneIndex(string name)
        {
            int i = s_SceneNames.IndexOf(name);
            if (i < 0)
            {
                s_SceneNames.Add(name);
                i = s_SceneNames.Count - 1;
            }
            return i;
        }

        private static string FindSceneJson(string name)
        {
            string dir = ScenesPath;
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    string fn = Path.GetFileName(f);
                    if (string.Equals(fn, name + ".json", StringComparison.OrdinalIgnoreCase) || string.Equals(fn, name + ".unity", StringComparison.OrdinalIgnoreCase))
                        return File.ReadAllText(f);
                }
            }
            return AssetBundle.FindSceneJson(name);
        }

        private static void RunLevelLoads()
        {
            while (s_LevelRequests.Count > 0)
            {
                LevelRequest r = s_LevelRequests[0];
                if (!r.Operation.allowSceneActivation)
                {
                    r.Operation.m_Progress = 0.9f;
                    return;
                }
                s_LevelRequests.RemoveAt(0);
                if (!r.Additive)
                    DestroySceneObjects();
                string json = FindSceneJson(r.Name);
                // For a name Unity cannot find in the build settings, it logs an error and loads
                // nothing; here a non-additive load has already destroyed the old scene, and the
                // load still completes.
                if (json != null)
                    PrefabJson.BuildScene(json, null);
                else
                    Debug.Log("LoadLevel " + r.Name + ": no scene description, an empty scene");
                // The index follows first-load order, so the first name loaded gets 0; it is not
                // the build-settings index that Unity's loadedLevel gives.
                int index = SceneIndex(r.Name);
                Application.loadedLevel = index;
                Application.loadedLevelName = r.Name;
                Application.isLoadingLevel = s_LevelRequests.Count > 0;
                Time.OnLevelLoaded();
                r.Operation.SetDone();
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
                        Messages.Call(mb, "OnLevelWasLoaded", index, 1);
                }
            }
        }
    }
}
