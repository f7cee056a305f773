/*
 * Shows one selectable item entry with its localized name and experience value, tells the
 * grandparent container when it is selected, and opens a source tooltip for the item it shows.
 */
using UnityEngine;

public class XHunItem : UIBase
{
    [HideInInspector]
    public bool isSelect;

    public UILabel lblName;
    public UILabel lblValue;
    public UITexture texture;

    /// <summary>
    /// Id from the last UpdateView call; it starts at 0, so a first call with id 0 skips the
    /// refresh.
    /// </summary>
    private int currentId;

    // Toggle的HUN值变更时调用，这个接口在XHunItem脚本挂载的当前对象Inspector面板的OnValueChange函数中指定。
    public void OnHunChanged()
    {
        UIToggle toggle = transform.gameObject.GetComponent<UIToggle>();
        if (toggle != null)
        {
            isSelect = toggle.value;

            // Only a newly selected toggle asks the container to recheck its inject button.
            if (isSelect)
            {
                // Expects the item to sit two levels below the container.
                RightInjectContainer injectContainer = transform.parent.parent.GetComponent<RightInjectContainer>();
                if (injectContainer != null)
                {
                    injectContainer.UpdateInjectButtonState();
                }
            }
        }
    }

    public void UpdateView(int id)
    {
        if (currentId == id)
        {
            return;
        }

        currentId = id;

        MitaTec.ItemConfig itemConfig = MitaTec.ItemConfigProvider.Instance.GetItemConfig(id);
        if (itemConfig != null)
        {
            if (lblName != null)
            {
                lblName.text = Dict.Get(itemConfig.m_ItemName);
            }

            if (lblValue != null)
            {
                lblValue.text = itemConfig.m_ExperienceProvide.ToString();
            }
        }
    }

    public void OnClickIcon()
    {
        UIManager.Instance.ShowWindowByName("ItemSourceTips");
        // Sends the id from the most recent UpdateView.
        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_item_come_from", "ui", new object[] { currentId });
    }
}
