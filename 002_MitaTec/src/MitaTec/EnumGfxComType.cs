/*
 * Kinds of Gfx component; GFX_COM_HERO_LAYER, valued 1, is the only member.
 */
namespace MitaTec
{
    public enum EnumGfxComType
    {
        GFX_COM_HERO_LAYER = 1,
    }
}
