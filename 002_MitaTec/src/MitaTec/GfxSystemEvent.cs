/*
 * Values are numbered from 0 in declaration order, and GfxSystem casts raw ints to them. Inserting
 * or reordering members changes which number means which event.
 */
namespace MitaTec
{
    /// <summary>
    /// GfxModuleID.System模块的表现事件号。
    /// </summary>
    public enum GfxSystemEvent
    {
        BuyEliteCountResult = 0,
        BuyClothResult,
        BuyHeadResult,
        BuyWeaponResult,
        UseClothResult,
        UseHeadResult,
        UseWeaponResult,
        OffClothResult,
        OffHeadResult,
        OffWeaponResult,
        FashionOverdue,
        UpdateVitality,
        FashionShowResult,
        UpdateHomeNotice,
        ChangeFightingScore,
        OpenContinueUi,
        InviteInfo_InitData,
        NewNoticeOrNot,
    }
}
