/*
 * Lets logic code act on engine objects without touching them directly. Every public method wraps
 * its work in a closure handed to QueueGfxAction. Each closure looks its object up, by name or by
 * the id registered with LogicForGfxThread, only when it runs. A missing object, layer, shader or
 * clip makes the action do nothing or skip that step. UpdateGfxTime feeds frame time and frame
 * rate into TimeUtility.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 逻辑层对表现层对象的操作：都放进表现层的队列，在表现层的Tick上按名字或按对象id（LogicForGfxThread登记的对象）执行。
    /// </summary>
    public static partial class GfxForLogicThread
    {
        /// <summary>
        /// 向名为objName的对象发消息（按方法名调用它的组件），没有该对象或没有接收者时什么也不做。
        /// </summary>
        public static void SendMessage(string objName, string msg, object arg)
        {
            QueueGfxAction(() => {
                // The name is looked up when the action runs, so an object created after the call
                // but before the run is still found.
                GameObject obj = GameObject.Find(objName);
                if (null != obj) {
                    obj.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
                }
            });
        }
        public static void SendMessage(int id, string msg, object arg)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    obj.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
                }
            });
        }

        /// <summary>
        /// 用逻辑层算出的网格数据（每3个float一个顶点，每3个int一个三角形）建一个带网格的对象并以id登记；
        /// material是材质所用着色器的名字。
        /// </summary>
        public static void CreateGameObjectWithMeshData(int id, List<float> vertices, List<int> triangles, string material, bool visible)
        {
            // Conversion runs on the calling thread before queueing, so the closure holds its own
            // arrays and the caller may reuse both lists at once. For example, 9 floats give 3
            // points, and 1 or 2 trailing floats are dropped by the integer division.
            UnityEngine.Vector3[] points = new UnityEngine.Vector3[vertices.Count / 3];
            for (int i = 0; i < points.Length; ++i) {
                points[i] = new UnityEngine.Vector3(vertices[i * 3], vertices[i * 3 + 1], vertices[i * 3 + 2]);
            }
            int[] indices = triangles.ToArray();
            QueueGfxAction(() => {
                GameObject obj = new GameObject(id.ToString());
                Mesh mesh = new Mesh();
                mesh.vertices = points;
                mesh.triangles = indices;
                mesh.RecalculateNormals();
                obj.AddComponent<MeshFilter>().mesh = mesh;
                MeshRenderer renderer = obj.AddComponent<MeshRenderer>();
                // When Shader.Find finds nothing, no material is assigned to the renderer.
                Shader shader = Shader.Find(material);
                if (null != shader) {
                    renderer.material = new Material(shader);
                }
                obj.SetActive(visible);
                // Registration comes last, so id lookups in later queued actions see a fully built
                // object whose visibility is already set.
                LogicForGfxThread.RememberGameObject(id, obj, null);
            });
        }
        public static void DestroyGameObject(int id, bool immediately)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                // The id is unregistered before destruction, even when no object was found, so
                // later actions on this id find nothing.
                LogicForGfxThread.ForgetGameObject(id);
                if (null != obj) {
                    if (immediately) {
                        // DestroyImmediate removes the object at once, while Destroy waits until
                        // the end of the current frame.
                        UnityEngine.Object.DestroyImmediate(obj);
                    } else {
                        UnityEngine.Object.Destroy(obj);
                    }
                }
            });
        }
        public static void SetGameObjectVisible(int id, bool visible)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    obj.SetActive(visible);
                }
            });
        }
        public static void UpdateGameObjectLocalPosition(int id, float x, float y, float z)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    obj.transform.localPosition = new UnityEngine.Vector3(x, y, z);
                }
            });
        }
        /// <summary>
        /// 只改地面上的坐标，高度不变
        /// </summary>
        public static void UpdateGameObjectLocalPosition2D(int id, float x, float z)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    UnityEngine.Vector3 pos = obj.transform.localPosition;
                    obj.transform.localPosition = new UnityEngine.Vector3(x, pos.y, z);
                }
            });
        }
        /// <summary>
        /// 逻辑层的朝向是弧度，引擎的欧拉角是度
        /// </summary>
        public static void UpdateGameObjectLocalRotateY(int id, float radian)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    // For example, π/2 radians becomes 90 degrees about Y, and the X and Z
                    // rotations are reset to 0.
                    obj.transform.localRotation = Quaternion.Euler(0, (float)(radian * 180 / Math.PI), 0);
                }
            });
        }
        /// <summary>
        /// 把对象连同子对象放到名为layerName的层
        /// </summary>
        public static void SetLayer(int id, string layerName)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                // NameToLayer returns -1 for an unknown layer name, and that skips the change.
                int layer = LayerMask.NameToLayer(layerName);
                if (null != obj && layer >= 0) {
                    SetLayerRecursively(obj.transform, layer);
                }
            });
        }
        /// <summary>
        /// 角色被遮挡时的透视效果：半径与屏幕位置交给对象所有渲染器材质上的_BlockedRadius/_BlockedPos参数。
        /// </summary>
        public static void SetBlockedShader(int id, uint radius, float x, float y)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                if (null != obj) {
                    foreach (Renderer renderer in obj.GetComponentsInChildren<Renderer>()) {
                        // Reading renderer.material gives each renderer its own material instance,
                        // so the parameters affect only this object; the uint radius is converted
                        // to float.
                        Material mat = renderer.material;
                        if (null != mat) {
                            mat.SetFloat("_BlockedRadius", radius);
                            mat.SetVector("_BlockedPos", new UnityEngine.Vector4(x, y, 0, 0));
                        }
                    }
                }
            });
        }
        /// <summary>
        /// 在对象所在的位置播放资源里名为sound的声音；dir是发声者的朝向，声音不分方向。
        /// </summary>
        public static void PlaySound(int id, string sound, float dir)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                // The clip is loaded from Resources on every call, and PlayClipAtPoint plays it
                // from a temporary source at the object's world position.
                AudioClip clip = Resources.Load<AudioClip>(sound);
                if (null != obj && null != clip) {
                    AudioSource.PlayClipAtPoint(clip, obj.transform.position);
                }
            });
        }

        private static void SetLayerRecursively(Transform t, int layer)
        {
            t.gameObject.layer = layer;
            for (int i = 0; i < t.childCount; ++i) {
                SetLayerRecursively(t.GetChild(i), layer);
            }
        }
        /// <summary>
        /// 每帧把表现层的时间与帧率写进TimeUtility：GfxFps是这一帧的帧率，GfxAvgFps是最近满一秒内的平均帧率。
        /// </summary>
        private static void UpdateGfxTime()
        {
            TimeUtility.GfxTime = Time.time;
            float delta = Time.unscaledDeltaTime;
            // Uses unscaled time so time scaling does not skew the rate, and skips a zero delta to
            // avoid dividing by zero.
            if (delta > 0) {
                TimeUtility.GfxFps = 1.0f / delta;
                ++s_FpsFrames;
                s_FpsTime += delta;
                if (s_FpsTime >= 1.0f) {
                    // For example, four frames of 0.25 seconds each give GfxFps 4; when the sum
                    // reaches 1.0, GfxAvgFps is 4 / 1.0 = 4. Because a window closes on the first
                    // frame at or past one second, it can run a little longer than a second.
                    TimeUtility.GfxAvgFps = s_FpsFrames / s_FpsTime;
                    s_FpsFrames = 0;
                    s_FpsTime = 0;
                }
            }
        }

        /// <summary>
        /// Frame count and elapsed unscaled seconds of the current averaging window, both reset
        /// when the window closes.
        /// </summary>
        private static int s_FpsFrames = 0;
        private static float s_FpsTime = 0;
    }
}
