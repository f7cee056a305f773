/*
 * Part of the friend window: looks up product textures by resource name and publishes whether the
 * friend entry shows a new-tip marker.
 */
using MitaTec;
using UnityEngine;

/// <summary>
/// 游戏好友窗口：入口按钮上的勋章提示，商品图片的查询。
/// </summary>
public partial class GamePokeyManager : UIBase
{
    public static Texture GetTextureByPicName(string picName)
    {
        return ResourceSystem.GetSharedResource(picName) as Texture;
    }

    /// <summary>
    /// 有勋章提示时，好友入口显示新提示。
    /// </summary>
    public void CheckGamePokeyNewTip()
    {
        RoleInfo role = LobbyClient.Instance.CurrentRole;
        // Having no current role counts as having no hint, so the tip is switched off.
        bool isShow = null != role && role.IsShowMedalHint;
        LogicForGfxThread.EventForGfx.Publish("ge_systemnewtip_state_change", "ui", SystemNewTipType.Friend, isShow);
    }

    public void HandleVipMedalActiveSuccessed()
    {
        CheckGamePokeyNewTip();
    }
}
