namespace MitaTec
{
    /// <summary>
    /// Features the server can switch off: DFMUtils.CheckMaskUi tests bit (1 &lt;&lt; value) of
    /// GlobalVariables.ShopMask; Invalid is never masked.
    /// </summary>
    public enum UIMaskType
    {
        Invalid = 0,
        MASK_BAG,
        ConsultationCenter,
        GongLue,
        Friend_BtnInvite,
        Recharge,
        RechargeButton,
        RechargeMonthCard,
        Entrance,
    }
}
