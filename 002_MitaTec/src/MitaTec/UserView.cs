/*
 * Works on the player's Unity object (Actor) from the logic side. Visible and UpdateCameraState
 * read or set whether that object is active. ShowTargetPosDir keeps a child transform named
 * TargetPosDir turned toward a direction. Model changes are not made here but sent as named
 * messages through GfxForLogicThread to this view's graphics id.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 玩家表现。
    /// </summary>
    public partial class UserView : CharacterView
    {
        public UserView(int id) : base(id)
        {
        }
        //表现对象的显隐
        public bool Visible
        {
            get
            {
                GameObject obj = Actor;
                // A missing actor reads as hidden, and setting Visible on it does nothing.
                return null != obj && obj.activeSelf;
            }
            set
            {
                GameObject obj = Actor;
                if (null != obj) {
                    obj.SetActive(value);
                }
            }
        }
        //表现对象还在且可见时才能切换镜头状态
        public bool UpdateCameraState()
        {
            GameObject obj = Actor;
            return null != obj && obj.activeSelf;
        }
        //目标方向指示：挂在表现对象下，dir为朝向（弧度），type为指示的种类（0：敌人已清空），表现层无模型时不区分
        public void ShowTargetPosDir(bool show, float dir, int type)
        {
            GameObject obj = Actor;
            if (null == obj)
                return;
            Transform indicator = obj.transform.Find(c_TargetPosDir);
            // The child is created only when it is first needed. Hiding an indicator that was
            // never made returns without creating one.
            if (null == indicator) {
                if (!show)
                    return;
                GameObject child = new GameObject(c_TargetPosDir);
                child.transform.parent = obj.transform;
                indicator = child.transform;
            }
            indicator.gameObject.SetActive(show);
            // dir is a yaw in radians around the Y axis, so π/2 gives a 90 degree local rotation.
            indicator.localRotation = Quaternion.Euler(0, dir * Mathf.Rad2Deg, 0);
        }
        //换装后让表现对象按角色当前的时装重新填充模型
        public void ForceRefillUserModel()
        {
            GfxForLogicThread.SendMessage(GetGfxID(), "ForceRefillUserModel", null);
        }
        //脱下部件时，部件换回itemId物品的资源
        public void SetActorOldResourcePath(int itemId)
        {
            GfxForLogicThread.SendMessage(GetGfxID(), "SetActorOldResourcePath", itemId);
        }
        //脱下部件时，部件换回英雄heroId的默认资源
        public void SetActorResetResourcePath(int heroId)
        {
            GfxForLogicThread.SendMessage(GetGfxID(), "SetActorResetResourcePath", heroId);
        }
        private const string c_TargetPosDir = "TargetPosDir";
    }
}
