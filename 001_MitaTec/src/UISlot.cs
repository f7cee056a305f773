/*
 * Fills a skill-bar slot from the item config for a given item id, setting the icon texture and a
 * rank frame sprite chosen by the item's m_ShowType.
 */
using UnityEngine;

/// <summary>
/// 技能条UI框架
/// </summary>
public class UISlot : UIBase
{
    /// <summary>
    /// 技能条Icon
    /// </summary>
    public UITexture texIcon;
    /// <summary>
    /// 技能条UI帧
    /// </summary>
    public UISprite spFrame;
    
    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {

    }

    /// <summary>
    /// 初始化资源
    /// </summary>
    /// <param name="itemId"></param>
    public void SetSlotIcon(int itemId)
    {
        MitaTec.ItemConfig item = MitaTec.ItemConfigProvider.Instance.GetItemConfig(itemId);
        // An unknown itemId leaves the slot untouched.
        if(null!=item)
        {
            // The texture is loaded by the item's m_ItemTrueName. If it is missing, or texIcon is
            // unset, the old icon stays.
            Texture tex = MitaTec.ResourceSystem.GetSharedResource(item.m_ItemTrueName) as Texture;
            if (tex != null && texIcon!=null)
            {
                texIcon.mainTexture = tex;
            }
            if(null!=spFrame)
            {
                UIButton button = spFrame.GetComponent<UIButton>();
                // When the frame carries a UIButton, normalSprite is set to the same frame as the
                // sprite, so the button's normal state shows that frame too.
                if (null != button)
                {
                    // ShowType 0 maps to rank frame 3, 1 maps to 1, and 2 or any other value maps
                    // to 2; for example, ShowType 5 gets frame 2.
                    if (item.m_ShowType == 0)
                    {
                        button.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 3);
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 3);
                    }
                    else if (item.m_ShowType == 1)
                    {
                        button.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 1);
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 1); 
                    }
                    else if (item.m_ShowType == 2)
                    {
                        button.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                    }
                    else
                    {
                        button.normalSprite = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                    }
                }
                else
                {
                    // Same mapping when there is no button, setting only the sprite.
                    if (item.m_ShowType == 0)
                    {
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 3);
                    }
                    else if (item.m_ShowType == 1)
                    {
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 1);
                    }
                    else if (item.m_ShowType == 2)
                    {
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                    }
                    else
                    {
                        spFrame.spriteName = DFMItemIconUtils.Instance.SetPropertyRankFrame(item, 2);
                    }

                }
            }
        }
       
    }
}
