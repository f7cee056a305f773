namespace DashFireSpatial
{
    /// <summary>
    /// A cell of the block map by row and column; row 0 is the cell row nearest z = 0.
    /// </summary>
    public class CellPos
    {
        public int row;
        public int col;

        public CellPos()
        {
        }

        public CellPos(int r, int c)
        {
            row = r;
            col = c;
        }
    }
}
