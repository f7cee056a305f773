using UnityEngine;
using MitaTec;

/// <summary>
/// One partner's icon in a partner list or team: the portrait of the partner's NPC and the frame of
/// its addition level.
/// </summary>
public class UIPartnerSlot : MonoBehaviour
{
    public UISprite spPortrait;
    public UISprite spFrame;

    internal void InitPartnerInfo(PartnerInfo info)
    {
        if (null == info)
        {
            return;
        }
        NpcConfig npcConfig = NpcConfigProvider.Instance.GetNpcConfig(info.LinkId);
        if (null != npcConfig && null != spPortrait)
        {
            spPortrait.spriteName = npcConfig.m_Portrait;
        }

        PartnerLevelUpConfig levelUpConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(info.CurAdditionLevel);
        if (null != levelUpConfig && null != spFrame)
        {
            spFrame.spriteName = levelUpConfig.FrameSpriteName;
        }
    }
}
