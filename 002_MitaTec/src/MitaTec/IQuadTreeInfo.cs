/*
 * Supplies a quad tree's maximum level, width and height.
 */
namespace MitaTec
{
    public interface IQuadTreeInfo
    {
        int MaxLevel { get; }
        float Width { get; }
        float Height { get; }
    }
}
