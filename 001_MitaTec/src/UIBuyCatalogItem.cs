/*
 * Row in the sale/buy catalog tree. Init shows the name and, only for entries with children, an
 * arrow at 90 degrees with the row closed. A click checks the row's toggle. For an entry with
 * children it also flips the open state, publishes that state with the catalog id, and turns the
 * arrow to -90 when open or 90 when closed. Every click then publishes the entry's item type id as
 * the selection.
 */
#region 命名空间


using UnityEngine;
using MitaTec;

#endregion

public class UIBuyCatalogItem : UIBase
{
    public UILabel lblName;
    public GameObject goArrow;

    SaleBuyCatalog m_CatalogCfg;

    UIToggle toggle;

    bool m_IsOpen = false;
    #region //--------事件--------
    protected override void AwakeImpl()
    {
        toggle = transform.GetComponent<UIToggle>();
    }

    #endregion

    internal void Init(SaleBuyCatalog cfg)
    {
        m_IsOpen = false;
        m_CatalogCfg = cfg;

        if (goArrow != null)
        {
            NGUITools.SetActive(goArrow, cfg.m_HasChild);

            if (cfg.m_HasChild)
            {
                goArrow.transform.localRotation = Quaternion.Euler(0, 0, 90);
            }
        }

        if (lblName != null && cfg != null)
        {
            lblName.text = Dict.Get(cfg.m_Name);
        }
    }

    protected void OnClick()
    {
        if (toggle != null)
        {
            toggle.value = true;
        }

        if (m_CatalogCfg != null)
        {
            if (m_CatalogCfg.m_HasChild)
            {
                m_IsOpen = !m_IsOpen;
                LogicForGfxThread.EventForGfx.Publish("ge_open_or_close_catalog", "salebuy", m_CatalogCfg.m_Id, m_IsOpen);

                if (goArrow != null)
                {
                    goArrow.transform.localRotation = Quaternion.Euler(0, 0, 90.0f * (m_IsOpen ? -1 : 1));
                }
            }

            LogicForGfxThread.EventForGfx.Publish("ge_select_catalog", "salebuy", m_CatalogCfg.m_ItemTypeId);
        }
    }
}
