using System.Collections.Generic;
using UnityEngine;
using MitaTec;

/// <summary>
/// The root of the game's windows. It keeps what the windows share about the scene: the scene id
/// and the players shown in it (the logic side sends them with SET_ALL_GFX_USER_INFO and
/// SEND_ONE_GFX_USER_INFO), and finds the nickname plate above a character.
/// </summary>
public class DFMUiRoot : UIBase
{
    public static int NowSceneID
    {
        get { return UIDataCache.Instance.curSceneId; }
    }

    public static List<GfxUserInfo> GfxUserInfoListForUI
    {
        get { return s_GfxUserInfoList; }
    }

    protected override void AwakeImpl()
    {
        object sub = LogicForGfxThread.EventForGfx.Subscribe<List<GfxUserInfo>>(GfxEventId.SET_ALL_GFX_USER_INFO, Utility.FROM_LOGIC_TO_GFX, SetAllGfxUserInfo);
        if (null != sub)
        {
            m_EventList.Add(sub);
        }
        sub = LogicForGfxThread.EventForGfx.Subscribe<GfxUserInfo>(GfxEventId.SEND_ONE_GFX_USER_INFO, Utility.FROM_LOGIC_TO_GFX, SetOneGfxUserInfo);
        if (null != sub)
        {
            m_EventList.Add(sub);
        }
    }

    protected override void OnDestroyImpl()
    {
        UnSubscribe();
    }

    /// <summary>
    /// The nickname plate under the character object with this id, or null.
    /// </summary>
    public UINicknamePanel GetNicknamePanel(int actorId)
    {
        GameObject actor = LogicForGfxThread.GetGameObject(actorId);
        return null != actor ? actor.GetComponentInChildren<UINicknamePanel>() : null;
    }

    /// <summary>
    /// The player's own plate shows the player's current VIP medal.
    /// </summary>
    public void ChangeSelfVipMedal()
    {
        GameObject self = LogicForGfxThread.PlayerSelf;
        UINicknamePanel panel = null != self ? self.GetComponentInChildren<UINicknamePanel>() : null;
        if (null != panel)
        {
            panel.HandlePlayerVipMedal();
        }
    }

    private void SetAllGfxUserInfo(List<GfxUserInfo> users)
    {
        s_GfxUserInfoList.Clear();
        if (null != users)
        {
            s_GfxUserInfoList.AddRange(users);
        }
    }

    private void SetOneGfxUserInfo(GfxUserInfo user)
    {
        if (null == user)
        {
            return;
        }
        s_GfxUserInfoList.RemoveAll((GfxUserInfo info) => { return info.m_ActorId == user.m_ActorId; });
        s_GfxUserInfoList.Add(user);
    }

    private static List<GfxUserInfo> s_GfxUserInfoList = new List<GfxUserInfo>();
}
