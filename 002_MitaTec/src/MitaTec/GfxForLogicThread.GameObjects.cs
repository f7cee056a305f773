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
        /// 用逻辑层算出的网格数据（每3个float一个顶点，每3个int一个三角形）建一个对象并以id登记。
        /// </summary>
        public static void CreateGameObjectWithMeshData(int id, List<float> vertices, List<int> triangles, string material, bool visible)
        {
            QueueGfxAction(() => {
                GameObject obj = new GameObject(id.ToString());
                obj.SetActive(visible);
                LogicForGfxThread.RememberGameObject(id, obj, null);
            });
        }
        public static void DestroyGameObject(int id, bool immediately)
        {
            QueueGfxAction(() => {
                GameObject obj = LogicForGfxThread.GetGameObject(id);
                LogicForGfxThread.ForgetGameObject(id);
                if (null != obj) {
                    if (immediately) {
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
                    obj.transform.localRotation = Quaternion.Euler(0, (float)(radian * 180 / Math.PI), 0);
                }
            });
        }
    }
}
