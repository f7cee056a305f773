namespace DashFireSpatial
{
    public partial class TreeCacheFinder
    {
        /// <summary>
        /// The step a cell of the path table takes toward the root of its open area, stored as a
        /// byte; the root itself holds 0 (Start).
        /// </summary>
        enum DistOp : byte
        {
            Start = 0,
            MoveUp,
            MoveDown,
            MoveLeft,
            MoveRight,
            MoveUpLeft,
            MoveUpRight,
            MoveDownLeft,
            MoveDownRight,
        }
    }
}
