// Stand-in for the Unity engine (UnityEngine.Camera): keeps its settings and maps points between screen, viewport and world; draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4,
    }

    public sealed partial class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public int eventMask { get; set; } = -1;

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras)
                {
                    if (c.gameObject.CompareTag("MainCamera"))
                        return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Always returns main; in Unity this is the camera that is currently rendering.
        /// </summary>
        public static Camera current
        {
            get { return main; }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (Object o in EngineLoop.FindLiveObjects(typeof(Camera), false))
                {
                    Camera c = (Camera)o;
                    if (c.enabled)
                        list.Add(c);
                }
                return list.ToArray();
            }
        }

        public static int allCamerasCount
        {
            get { return allCameras.Length; }
        }

        public Rect pixelRect
        {
            get
            {
                Rect r = rect;
                return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height);
            }
        }

        /// <summary>
        /// Returns a float, while Unity's pixelWidth and pixelHeight are ints, so assigning them to
        /// an int compiles in Unity but not here.
        /// </summary>
        public float pixelWidth
        {
            get { return pixelRect.width; }
        }

        public float pixelHeight
        {
            get { return pixelRect.height; }
        }

        /// <summary>
        /// Read-only here and always derived from pixelRect (1 when the height is 0); Unity lets
        /// the aspect be set.
        /// </summary>
        public float aspect
        {
            get
            {
                float h = pixelHeight;
                return h > 0f ? pixelWidth / h : 1f;
            }
        }

        // Half height and half width of the view at distance z from the camera.
        private Vector2 HalfExtents(float z)
        {
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            return new Vector2(halfH * aspect, halfH);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfExtents(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * half.x, (position.y * 2f - 1f) * half.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtents(local.z);
            float x = half.x != 0f ? local.x / half.x : 0f;
            float y = half.y != 0f ? local.y / half.y : 0f;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.width > 0f ? (position.x - r.x) / r.width : 0f, r.height > 0f ? (position.y - r.y) / r.height : 0f, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            if (orthographic)
            {
                Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
                return new Ray(origin, transform.forward);
            }
            Vector3 p = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
            return new Ray(transform.position, p - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        /// <summary>
        /// Does nothing, while Unity renders the camera's view into its target.
        /// </summary>
        public void Render()
        {
        }
    }
}
