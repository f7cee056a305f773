/*
 * A UI list item that shows a level label and a 3D model preview inside a UIViewport, and reports
 * its level when its toggle turns on. Init sets the label and the viewport camera, then uses the
 * current role's HeroId to parse modelPath. It loads one to three shared prefabs, parents them
 * under that hero's slot and moves each onto the UIViewModel layer. UpdateImpl keeps the viewport
 * camera on that layer every frame. OnChange sends the lv field, which Init does not assign, to
 * onToggleChange.
 */
using System;
using UnityEngine;

public class XHunViewItem : UIBase {

    public delegate void OnToggleChange(int level);

    public UIToggle toggle;
    public UILabel lblLv;
    public GameObject goModelJianshi;
    public GameObject goModelCike;
    public GameObject goModelFashi;
    public GameObject goModelQiangshou;
    public UIViewport camera;

    [HideInInspector]
    public int lv = -1;

    public OnToggleChange onToggleChange;

    protected override void UpdateImpl () {
        // Only the camera object's own layer is compared; when it already matches, nothing is
        // changed that frame.
        if (camera != null && camera.gameObject.layer != LayerMask.NameToLayer ("UIViewModel")) {
            DFMUtils.Instance.ChangeGoLayer (camera.transform, LayerMask.NameToLayer ("UIViewModel"));
        }
    }

    public void Init (int lv, string modelPath) {
        if (lblLv != null) {
            // For example, lv 3 shows "Lv.3".
            lblLv.text = "Lv." + lv;
        }

        if (camera != null) {
            camera.sourceCamera = UICamera.mainCamera;

            // The quaternion components are set directly: lv 1 gives (0,0,0,1), and lv 3 gives
            // (0,0.2,0,1).
            camera.transform.rotation = new Quaternion (0f, (lv - 1) * 0.1f, 0f, 1f);
        }

        string path = string.Empty;
        string path1 = string.Empty;
        string path2 = string.Empty;

        // Only hero ids 1 to 4 load anything; any other id falls to default and leaves every slot
        // empty.
        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        switch (role.HeroId) {
        case 1: // 剑士
            // Keeps only the segment after the first ':', so "a:b" becomes "b"; a path with no ':'
            // throws here.
            modelPath = modelPath.Split (':') [1];
            if (goModelJianshi != null) {
                GameObject o = MitaTec.ResourceSystem.GetSharedResource (modelPath) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelJianshi, o);
                    o.transform.localPosition = new Vector3 (0, 0, 0);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }
            }
            break;
        case 2: // 刺客
            modelPath = modelPath.Split (':') [1];
            // The remainder is split on '@': "x@y" gives path "x" and path1 "y"; with no '@',
            // indexing [1] throws.
            path = modelPath.Split ('@') [0];
            path1 = modelPath.Split ('@') [1];

            if (goModelCike != null) {
                GameObject o = MitaTec.ResourceSystem.GetSharedResource (path) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelCike, o);
                    // At level 9 both parts are pushed 0.5 further along z.
                    o.transform.localPosition = new Vector3 (0, 0.2f, lv != 9 ? 0 : 0.5f);
                    o.transform.localRotation = new Quaternion (0f, 0f, 180f, 0f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }

                // The same variable o is reused for the second prefab, which is placed 0.5 below
                // the first in y.
                o = MitaTec.ResourceSystem.GetSharedResource (path1) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelCike, o);
                    o.transform.localPosition = new Vector3 (0, -0.3f, lv != 9 ? 0 : 0.5f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }
            }
            break;
        case 3: // 法师
            modelPath = modelPath.Split (':') [1];
            path = modelPath.Split ('@') [0];
            path1 = modelPath.Split ('@') [1];
            if (goModelFashi != null) {
                GameObject o = MitaTec.ResourceSystem.GetSharedResource (path) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelFashi, o);
                    // The two parts sit at +0.3 and -0.3 on z.
                    o.transform.localPosition = new Vector3 (0, 0, 0.3f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }

                o = MitaTec.ResourceSystem.GetSharedResource (path1) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelFashi, o);
                    o.transform.localPosition = new Vector3 (0, 0, -0.3f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }
            }
            break;
        case 4: // 枪手
            modelPath = modelPath.Split (':') [1];
            path = modelPath.Split ('@') [0];
            path1 = modelPath.Split ('@') [1];
            // This hero needs three '@'-separated paths; fewer throw at index [2].
            path2 = modelPath.Split ('@') [2];
            if (goModelQiangshou != null) {
                GameObject o = MitaTec.ResourceSystem.GetSharedResource (path) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelQiangshou, o);
                    o.transform.localPosition = new Vector3 (0, -0.93f, 0.75f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }

                o = MitaTec.ResourceSystem.GetSharedResource (path1) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelQiangshou, o);
                    o.transform.localPosition = new Vector3 (0, 0.48f, 0.75f);
                    // The second part is turned 180 degrees about z.
                    o.transform.localRotation = Quaternion.Euler (0, 0, 180f);
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }

                o = MitaTec.ResourceSystem.GetSharedResource (path2) as GameObject;
                if (o != null) {
                    o = NGUITools.AddChild (goModelQiangshou, o);
                    // The third part keeps the local position and rotation it gets from AddChild.
                    DFMUtils.Instance.ChangeGoLayer (o.transform, LayerMask.NameToLayer ("UIViewModel"));
                }
            }
            break;
        default:
            break;
        }
    }

    public void OnChange () {
        // Fires only when the toggle is on, so turning it off sends nothing.
        if (toggle.value && onToggleChange != null) {
            onToggleChange (lv);
        }
    }
}
