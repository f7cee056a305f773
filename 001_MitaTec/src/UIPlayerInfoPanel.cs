/*
 * Hands one player's data out to up to five sub-panels and skips any that is not assigned. The
 * equipment list goes to both the equipment and stone panels, the main score goes to the equipment
 * and fashion headers, and partnerScore goes only to the partner panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlayerInfoPanel : UIBase
{
    public UIPlayerInfoEquip scriptEquip;

    public UIPlayerInfoFashion scriptFashion;

    public UIPlayerInfoPartner scriptPartner;

    public UIPlayerInfoTalent scriptTalent;

    public UIPlayerInfoStone scriptStone;

    /// <summary>
    /// Both lifecycle overrides are empty, so all content arrives through Init.
    /// </summary>
    protected override void StartImpl()
    {

    }

    protected override void UpdateImpl()
    {
    }



    internal void Init(string nick, int heroId, int level, int score, int partnerScore, int corpsId, int vipLv, List<MitaTec.ItemDataInfo> equips, List<MitaTec.ArenaPartnerInfo> partners, List<MitaTec.TalentCardInfo> talents, List<MitaTec.FashionDataInfo> fashions, MitaTec.GemDataInfo[] gems, MitaTec.ItemDataInfo[] enchants,List<MitaTec.RefineInfo> refines)
    {
        if (scriptEquip != null)
        {
            // Enchants and refines go only to the equipment panel, which keeps them for its slot
            // clicks.
            scriptEquip.Init(nick, heroId, level, score, corpsId, vipLv, equips,enchants,refines);
        }

        if (scriptFashion != null)
        {
            scriptFashion.Init(nick, heroId, level, score, corpsId, vipLv, fashions);
        }

        if (scriptPartner != null)
        {
            scriptPartner.Init(partners, partnerScore);
        }

        if (scriptTalent != null)
        {
            scriptTalent.Init(talents);
        }

        if (scriptStone != null)
        {
            scriptStone.Init(equips, gems);
        }
    }
}
