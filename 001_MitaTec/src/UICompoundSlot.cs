/*
 * Controls one slot of a fashion compound view: AwakeImpl caches the frame sprite name and icon
 * texture as defaults, InitData fills the slot with a fashion item and marks it filled, and clicks
 * publish fashion_compound events carrying the stored fashion id.
 */
using UnityEngine;
using MitaTec;

/// <summary>
/// 时装合成框的脚本逻辑
/// </summary>
public class UICompoundSlot : UIBase
{
    /// <summary>
    /// Material slots remove their item on click, and other slots ask to view it.
    /// </summary>
    public bool isMeterial;
    [HideInInspector]
    public bool hasData = false;

    private UISprite spFrame;
    private UITexture texIcon;

    /// <summary>
    /// Default visuals captured in AwakeImpl and restored by ResetToDefault.
    /// </summary>
    private Texture tempTexIcon;
    private string tempFrameName;
    private int m_fashionId;

    protected override void AwakeImpl()
    {
        spFrame = transform.GetComponent<UISprite>();
        texIcon = transform.GetComponentInChildren<UITexture>();

        if (texIcon != null)
        {
            tempTexIcon = texIcon.mainTexture;
        }

        if (spFrame != null)
        {
            tempFrameName = spFrame.spriteName;
        }
    }
    
    //初始化数据
    internal void InitData(int fashionId)
    {
        hasData = true;
        m_fashionId = fashionId;
        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, this.gameObject, fashionId);
    }

    private void OnClick()
    {
        // A filled material slot clears itself before publishing remove_fashion, and an empty slot
        // ignores clicks.
        if (isMeterial && hasData)
        {
            ResetToDefault();
            LogicForGfxThread.EventForGfx.Publish("remove_fashion", "fashion_compound", m_fashionId);

        }
        else if (hasData)
        {
            LogicForGfxThread.EventForGfx.Publish("view_compound_fashion", "fashion_compound", m_fashionId);
        }
    }

    internal void ResetToDefault()
    {
        hasData = false;

        if (spFrame != null)
        {
            spFrame.spriteName = tempFrameName;
        }

        if (texIcon != null)
        {
            texIcon.mainTexture = tempTexIcon;
        }
    }
}
