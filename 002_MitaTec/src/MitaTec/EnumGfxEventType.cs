/*
 * Kinds of Gfx event, numbered from 1; the second member implicitly takes 2.
 */
namespace MitaTec
{
    public enum EnumGfxEventType
    {
        GFX_EVENT_HERO_ROBLOOT_FIGHT_RESULT = 1,
        GFX_EVENT_LOOT_MORAL_BUFF,
    }
}
