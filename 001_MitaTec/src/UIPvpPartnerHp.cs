/*
 * Drives a partner's health display in PvP. Init sets the NPC portrait, a full bar and a frame
 * chosen by level. UpdateProgress moves the bar, and fadeIcon grays the portrait and frame.
 */
using MitaTec;
using UnityEngine;

public class UIPvpPartnerHp : UIBase
{
    public UISprite spHead;
    public UIProgressBar progress;
    public UISprite spFrame;

    /// <summary>
    /// Every component is optional; a null field or missing config skips only its own part.
    /// </summary>
    internal void Init(int npcId, int additionLv)
    {
        if (spHead != null) {
            NpcConfig config = NpcConfigProvider.Instance.GetNpcConfig(npcId);
            if (config != null) {
                spHead.spriteName = config.m_Portrait;
            }
        }
        if (progress != null) {
            progress.value = 1.0f;
        }
        if (spFrame != null) {
            PartnerLevelUpConfig levelUpConfig = PartnerLevelUpConfigProvider.Instance.GetPartnerLevelUpConfig(additionLv);
            if (levelUpConfig != null) {
                spFrame.spriteName = levelUpConfig.FrameSpriteName;
            }
        }
    }

    internal void UpdateProgress(float value)
    {
        if (progress != null) {
            progress.value = value;
        }
    }

    internal void fadeIcon()
    {
        if (spHead != null) {
            spHead.SetGray(true);
        }
        if (spFrame != null) {
            spFrame.SetGray(true);
        }
    }
}
