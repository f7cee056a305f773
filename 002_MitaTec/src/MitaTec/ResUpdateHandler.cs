/*
 * Static dispatch point for resource and scene operations: callers use the static methods, which
 * forward to whatever delegates have been assigned to the Handle fields. Each wrapper checks its
 * handler for null, so a call with no handler assigned does nothing, or returns false or null.
 */
namespace MitaTec
{
    using System;
    using UnityEngine;

    public class ResUpdateHandler
    {
        /// <summary>
        /// The handlers are public static fields shared by all callers, so assigning one replaces
        /// any earlier handler and += combines several; for delegates that return a value, Invoke
        /// yields the last handler's result.
        /// </summary>
        public static EventIsResPackaged HandleIsResPackaged;
        public static EventLoadResource HandleLoadResource;
        public static EventLoadLevel HandleLoadLevel;
        public static EventLoadLevelAsync HandleLoadLevelAsync;
        public static EventPreloadResByLevel HandlePreloadResByLevel;
        public static EventClean HandleClean;
        public static EventCleanScene HandleCleanScene;
        public static EventCleanShared HandleCleanShared;

        public delegate void EventClean();
        public delegate void EventCleanScene(bool isForce);
        public delegate void EventCleanShared(bool isForce);
        public delegate bool EventIsResPackaged(string resName);
        public delegate void EventLoadLevel(string levelName);
        public delegate ResAsyncInfo EventLoadLevelAsync(string levelName);
        public delegate UnityEngine.Object EventLoadResource(string resName);
        public delegate ResAsyncInfo EventPreloadResByLevel(int sceneId);
        
        public static bool IsResPackaged(string resName)
        {
            // Returns false when no handler is assigned, so callers cannot tell a missing handler
            // from a resource that is not packaged.
            return(HandleIsResPackaged != null && HandleIsResPackaged.Invoke(resName));
        }

        public static void LoadLevel(string levelName)
        {
            if (HandleLoadLevel != null)
            {
                HandleLoadLevel.Invoke(levelName);
            }
        }

        public static ResAsyncInfo LoadLevelAsync(string levelName)
        {
            if (HandleLoadLevelAsync != null)
            {
                return HandleLoadLevelAsync.Invoke(levelName);
            }
            // A null return means no async handler is set, so callers must null-check before
            // reading Progress or IsDone.
            return null;
        }

        public static UnityEngine.Object LoadResource(string resName)
        {
            if (HandleLoadResource != null)
            {
                return HandleLoadResource.Invoke(resName);
            }
            return null;
        }

        public static ResAsyncInfo PreloadResByLevel(int sceneId)
        {
            if (HandlePreloadResByLevel != null)
            {
                return HandlePreloadResByLevel.Invoke(sceneId);
            }
            return null;
        }

        public static void Clean()
        {
            if (HandleClean != null)
            {
                HandleClean.Invoke();
            }
        }

        /// <summary>
        /// isForce is passed through unchanged, and its meaning is left to the assigned handler.
        /// </summary>
        public static void CleanScene(bool isForce)
        {
            if (HandleCleanScene != null)
            {
                HandleCleanScene.Invoke(isForce);
            }
        }

        public static void CleanShared(bool isForce)
        {
            if (HandleCleanShared != null)
            {
                HandleCleanShared.Invoke(isForce);
            }
        }
    }
}
