using System;
using System.IO;
using ScriptRuntime;

namespace DashFireSpatial
{
    /// <summary>
    /// The block map of a scene: a grid of square cells over the X/Z plane from (0,0), one status
    /// byte a cell (its low bits are the BlockType). surface is indexed [row, col]; row grows with
    /// z and col with x.
    /// The tree holds no block file and no reader of one, so the layout read here is this class's
    /// own: column count and row count (two bytes each, low byte first, as TreeCacheFinder writes
    /// its table), the cell width as a 4-byte float, then one status byte a cell in row-major order.
    /// </summary>
    public sealed class CellManager
    {
        public byte[,] surface;

        public bool Init(string file)
        {
            try
            {
                using (Stream stream = MitaTec.FileReaderProxy.ReadFileAsMemoryStream(file))
                {
                    if (null == stream)
                    {
                        return false;
                    }
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        int cols = reader.ReadUInt16();
                        int rows = reader.ReadUInt16();
                        float cellWidth = reader.ReadSingle();
                        byte[] data = reader.ReadBytes(cols * rows);
                        if (cellWidth <= 0 || data.Length < cols * rows)
                        {
                            MitaTec.LogSystem.Error("CellManager.Init {0}: bad block file", file);
                            return false;
                        }
                        Init(cols, rows, cellWidth);
                        for (int r = 0; r < rows; ++r)
                        {
                            for (int c = 0; c < cols; ++c)
                            {
                                surface[r, c] = data[r * cols + c];
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MitaTec.LogSystem.Error("CellManager.Init {0}: {1}", file, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// An open map of cols by rows cells.
        /// </summary>
        public void Init(int cols, int rows, float cellWidth)
        {
            m_MaxCol = cols;
            m_MaxRow = rows;
            m_CellWidth = cellWidth;
            surface = new byte[rows, cols];
        }

        public int GetMaxRow()
        {
            return m_MaxRow;
        }

        public int GetMaxCol()
        {
            return m_MaxCol;
        }

        public float GetCellWidth()
        {
            return m_CellWidth;
        }

        public Vector3 GetCellCenter(int row, int col)
        {
            return new Vector3((col + 0.5f) * m_CellWidth, 0, (row + 0.5f) * m_CellWidth);
        }

        /// <summary>
        /// False when the position lies outside the map.
        /// </summary>
        public bool GetCell(Vector3 pos, out int row, out int col)
        {
            row = m_CellWidth > 0 ? (int)Math.Floor(pos.Z / m_CellWidth) : -1;
            col = m_CellWidth > 0 ? (int)Math.Floor(pos.X / m_CellWidth) : -1;
            return IsValid(row, col);
        }

        public bool IsValid(int row, int col)
        {
            return row >= 0 && col >= 0 && row < m_MaxRow && col < m_MaxCol;
        }

        /// <summary>
        /// Cells outside the map read as walls.
        /// </summary>
        public byte GetCellStatus(int row, int col)
        {
            if (!IsValid(row, col))
            {
                return BlockType.BlockTypeEnum.Block;
            }
            return surface[row, col];
        }

        public void SetCellStatus(int row, int col, byte status)
        {
            if (IsValid(row, col))
            {
                surface[row, col] = status;
            }
        }

        public bool IsWalkable(int row, int col)
        {
            return BlockType.GetBlockType(GetCellStatus(row, col)) == BlockType.BlockTypeEnum.Space;
        }

        private int m_MaxRow;
        private int m_MaxCol;
        private float m_CellWidth;
    }
}
