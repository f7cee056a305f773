/*
 * Builds and reads a per-cell navigation cache for a grid map. PreprocessMap floods every walkable
 * region from a root cell, records in each cell the move that leads one cell back toward that root
 * plus a coarse distance, and writes these to a file. PrepareForSearch loads that file into cells,
 * and GetPath joins two cells by climbing both toward their shared root. The tcells working array
 * exists only during preprocessing, and PreprocessMap releases cells too, so PrepareForSearch must
 * run before GetPath.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MitaTec;

namespace DashFireSpatial
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class TreeCacheFinder
    {
        /// <summary>
        /// Persisted per-cell record: steps is the distance to the region root divided by 5,
        /// rounded up and capped at 254; op is the move toward that root.
        /// </summary>
        struct DistStep
        {
            public byte steps;
            public byte op;
        }

        /// <summary>
        /// Working state used only while preprocessing: walkability, whether BFS has queued the
        /// cell, and exact distance to the root.
        /// </summary>
        struct DistCell
        {
            public bool blocked;
            public bool vist;
            public float dist;
        }

        /// <summary>
        /// Both arrays are indexed row-major through GetIndex, so index = row * mapCol + col.
        /// </summary>
        DistStep[] cells;
        DistCell[] tcells;

        int mapCol;
        int mapRow;

        public void PreprocessMap(CellManager cellMgr, string filename)
        {
            mapCol = cellMgr.GetMaxCol();
            mapRow = cellMgr.GetMaxRow();

            byte[,] bc = cellMgr.surface;

            using (FileStream writer = new FileStream(filename, System.IO.FileMode.Create))
            {
                // Header is the column count then the row count, each as two bytes with the low
                // byte first; bits above 16 are lost.
                writer.WriteByte(unchecked((byte)(mapCol & 0x00FF)));
                writer.WriteByte(unchecked((byte)(mapCol >> 8)));
                writer.WriteByte(unchecked((byte)(mapRow & 0x00FF)));
                writer.WriteByte(unchecked((byte)(mapRow >> 8)));

                int total = bc.Length;

                cells = new DistStep[total];
                tcells = new DistCell[total];

                for (int i = 0; i < total; ++i)
                {
                    // Only cells whose block type is Space count as walkable.
                    tcells[i].blocked = (BlockType.GetBlockType(bc[i / mapCol, i % mapCol]) != BlockType.BlockTypeEnum.Space);

                    cells[i].op = 0;

                    tcells[i].vist = false;
                    tcells[i].dist = float.MaxValue;
                    cells[i].steps = 255;
                }

                // Each BFS call floods a whole connected region and marks it visited, so a later
                // iteration starts a new BFS, with its own root, only in a region not yet reached.
                for (int i = 0; i < total; ++i)
                {
                    if (tcells[i].blocked == false)
                    {
                        if (!tcells[i].vist)
                        {
                            // invoke BFS
                            BFS(i);
                        }
                    }
                }

                for (int i = 0; i < total; ++i)
                {
                    // Example: dist 12 gives 2.4, rounded up to 3. Blocked or unreached cells keep
                    // float.MaxValue and end up as 254.
                    double dd = tcells[i].dist / 5.0;
                    double dd2 = Math.Min(254, Math.Ceiling(dd));
                    int d = (int)dd2;
                    cells[i].steps = (byte)d;
                }

                for (int i = 0; i < total; ++i)
                {
                    // Body is two bytes per cell in index order after the 4-byte header, so the
                    // file is 4 + 2 * total bytes long.
                    writer.WriteByte(cells[i].steps);
                    writer.WriteByte(cells[i].op);
                }

                writer.Close();
            }

            // Both arrays are dropped here, so GetPath cannot use this object until
            // PrepareForSearch reloads cells.
            tcells = null;
            cells = null;

            // delete huge variable
        }

        public void PrepareForSearch(string filename)
        {
            using (FileStream reader = new FileStream(filename, System.IO.FileMode.Open))
            {
                int loByte = reader.ReadByte();
                int hiByte = reader.ReadByte();

                int rc = reader.ReadByte();
                int hc = reader.ReadByte();
                // ReadByte returns -1 at end of stream; a file shorter than the header leaves
                // mapCol, mapRow and cells unchanged.
                if (rc >= 0 && hc >= 0)
                {
                    mapCol = loByte + (hiByte << 8);
                    mapRow = rc + (hc << 8);

                    int t = mapCol * mapRow;

                    cells = new DistStep[t];

                    for (int i = 0; i < t; ++i)
                    {
                        // A truncated body reads -1, which the unchecked cast turns into 255.
                        cells[i].steps = unchecked((byte)reader.ReadByte());
                        cells[i].op = unchecked((byte)reader.ReadByte());
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Walks the start and target upward through the op links toward their common root until
        /// they meet. Forward cells are appended to path directly, while backward cells are stacked
        /// and then appended in reverse, so the path runs from start to target.
        /// </summary>
        public void GetPath(CellPos start, CellPos target, List<CellPos> path)
        {
            Stack<CellPos> backPath = new Stack<CellPos>();

            CellPos forwardCell = new CellPos(start.row, start.col);
            CellPos backCell = new CellPos(target.row, target.col);

            int frontIndex = GetIndex(forwardCell);
            int backIndex = GetIndex(backCell);

            path.Add(forwardCell);
            backPath.Push(backCell);

            while (forwardCell.col != backCell.col || forwardCell.row != backCell.row)
            {
                // The side farther from the root (larger steps) climbs one cell; on a tie the back
                // side climbs. Example: front steps 3 and back steps 1 moves the front.
                if (cells[frontIndex].steps > cells[backIndex].steps)
                {
                    DistOp op = (DistOp)cells[frontIndex].op;
                    // Reaching a root cell ends the walk even if the two sides have not met.
                    if (op == DistOp.Start)
                    {
                        break;
                    }
                    forwardCell = NextCell(forwardCell, op);
                    frontIndex = GetIndex(forwardCell);
                    path.Add(forwardCell); 
                }
                else
                {
                    DistOp op = (DistOp)cells[backIndex].op;
                    if (op == DistOp.Start)
                    {
                        break;
                    }
                    backCell = NextCell(backCell, op);
                    backIndex = GetIndex(backCell);
                    backPath.Push(backCell);
                }
            }

            // When the sides meet, the last forward cell is the same cell as the top of backPath,
            // so it is dropped to avoid listing it twice.
            path.RemoveAt(path.Count - 1);

            while (backPath.Count > 0)
            {
                path.Add(backPath.Pop());
            }
        }

        /// <summary>
        /// Fills ops with only the orthogonal neighbours that are inside the grid and not blocked;
        /// diagonal moves are never produced. Reads tcells, so it works only during preprocessing.
        /// </summary>
        void GetNextOps(CellPos cell, List<DistOp> ops)
        {
            ops.Clear();

            CellPos test = new CellPos(cell.row, cell.col);

            test.col++;
            if (test.col < this.mapCol && tcells[GetIndex(test)].blocked == false)
            {
                ops.Add(DistOp.MoveRight);
            }

            test = new CellPos(cell.row, cell.col);
            test.col--;
            if (test.col >= 0 && tcells[GetIndex(test)].blocked == false)
            {
                ops.Add(DistOp.MoveLeft);
            }

            test = new CellPos(cell.row, cell.col);
            test.row++;
            if (test.row < this.mapRow && tcells[GetIndex(test)].blocked == false)
            {
                ops.Add(DistOp.MoveDown);
            }

            test = new CellPos(cell.row, cell.col);
            test.row--;
            if (test.row >= 0 && tcells[GetIndex(test)].blocked == false)
            {
                ops.Add(DistOp.MoveUp);
            }
        }

        /// <summary>
        /// Breadth-first flood from one root. Every produced move costs 1.0, so the first time a
        /// cell is reached gives its shortest distance. Each cell stores the opposite of the move
        /// that reached it, which points back toward its parent and so toward the root.
        /// </summary>
        void BFS(int start)
        {
            List<DistOp> ops = new List<DistOp>();
            Queue<CellPos> queue = new Queue<CellPos>();

            CellPos startingCell = new CellPos(start / mapCol, start % mapCol);
            queue.Enqueue(startingCell);

            tcells[start].vist = true;
            // The root keeps op 0, which GetPath treats as the place to stop climbing.
            cells[start].op = 0;
            tcells[start].dist = 0.0f;

            while (queue.Count > 0)
            {
                startingCell = queue.Dequeue();
                start = GetIndex(startingCell);

                GetNextOps(startingCell, ops);
                
                for (int i = 0; i < ops.Count; ++i)
                {
                    DistOp op = ops[i];
                    CellPos nextCell = NextCell(startingCell, op);
                    float move = GetStepLength(op);
                    float d = tcells[start].dist + move;

                    int endAt = GetIndex(nextCell);
                    // A cell that is already queued can still take a shorter distance and a new op
                    // here, but it is not queued again.
                    if (d < tcells[endAt].dist)
                    {
                        // shortest
                        cells[endAt].op = (byte)GetOppoOp(op);
                        tcells[endAt].dist = d;

                        if (tcells[endAt].vist == false)
                        {
                            tcells[endAt].vist = true;
                            queue.Enqueue(nextCell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries 10000 random indices for a walkable, unvisited cell, then falls back to a linear
        /// scan; returns -1 when none is left. Reads tcells.
        /// </summary>
        int GetRandomBlank()
        {
            int t = mapCol * mapRow;

            for (int i = 0; i < 10000; ++i)
            {
                int tt = MitaTec.Helper.Random.Next() % t;
                if (tcells[tt].blocked == false && tcells[tt].vist == false)
                {
                    return tt;
                }
            }

            for (int i = 0; i < t; ++i)
            {
                int tt = i;
                if (tcells[tt].blocked == false && tcells[tt].vist == false)
                {
                    return tt;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the reverse direction; any op not listed comes back unchanged.
        /// </summary>
        DistOp GetOppoOp(DistOp src)
        {
            switch (src)
            {
                case DistOp.MoveUp:
                    src = DistOp.MoveDown;
                    break;
                case DistOp.MoveDown:
                    src = DistOp.MoveUp;
                    break;
                case DistOp.MoveLeft: 
                    src = DistOp.MoveRight;
                    break;
                case DistOp.MoveRight:
                    src = DistOp.MoveLeft;
                    break;
                case DistOp.MoveUpLeft:
                    src = DistOp.MoveDownRight;
                    break;
                case DistOp.MoveUpRight:
                    src = DistOp.MoveDownLeft;
                    break;
                case DistOp.MoveDownLeft:
                    src = DistOp.MoveUpRight;
                    break;
                case DistOp.MoveDownRight:
                    src = DistOp.MoveUpLeft;
                    break;
            }
            return src;
        }

        float GetStepLength(DistOp op)
        {
            switch (op)
            { 
                case DistOp.MoveUp:
                case DistOp.MoveDown:
                case DistOp.MoveLeft:
                case DistOp.MoveRight:
                    return 1.0f;

                default:
                    // Diagonal moves cost about sqrt(2); BFS only produces orthogonal moves, so in
                    // practice it uses 1.0.
                    return 1.414f;
            }
           
        }

        // move to next cell
        CellPos NextCell(CellPos src, DistOp op)
        {
            CellPos dest = new CellPos(src.row, src.col);

            switch (op)
            {
                case DistOp.MoveUp:
                    dest.row--;
                    break;
                case DistOp.MoveDown:
                    dest.row++;
                    break;
                case DistOp.MoveLeft:
                    dest.col--;
                    break;
                case DistOp.MoveRight:
                    dest.col++;
                    break;

                case DistOp.MoveUpLeft:
                    dest.col--;
                    dest.row--;
                    break;
                case DistOp.MoveUpRight:
                    dest.col++;
                    dest.row--;
                    break;
                case DistOp.MoveDownLeft:
                    dest.col--;
                    dest.row++;
                    break;
                case DistOp.MoveDownRight:
                    dest.col++;
                    dest.row++;
                    break;
            }

            return dest;
        }

        /// <summary>
        /// There is no bounds check; callers must pass a cell inside the grid.
        /// </summary>
        int GetIndex(CellPos c)
        {
            return c.row * mapCol + c.col;
        }
    }
}
