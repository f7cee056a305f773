using System;
using System.Collections.Generic;
using System.IO;
using ScriptRuntime;
using MitaTec;

namespace DashFireSpatial
{
    /// <summary>
    /// The space of the running scene: the block map (CellManager) with its path table
    /// (TreeCacheFinder), the wall segments of the obstacle file (KdObstacleTree), and the
    /// characters in it (PrKdTree, rebuilt each Tick). WorldSystem.ChangeScene calls Init,
    /// LoadPatch and LoadObstacle with the files of the scene's SceneConfig row.
    /// A scene without a block map is open ground: every point is walkable and a path is straight.
    /// </summary>
    public sealed class SpatialSystem : ISpatialSystem
    {
        public SpatialSystem()
        {
        }

        /// <summary>
        /// Loads the block map (a path under the data folder) and its path table. The table is
        /// kept beside the map as map + ".tcf" and made once when missing (in the temp folder when
        /// the data folder is read-only). False when there is no map.
        /// </summary>
        public bool Init(string blockFile)
        {
            m_CellMgr = null;
            m_Finder = null;
            if (string.IsNullOrEmpty(blockFile))
            {
                return false;
            }
            CellManager cellMgr = new CellManager();
            if (!cellMgr.Init(blockFile))
            {
                LogSystem.Warn("SpatialSystem.Init: no block map {0}, the scene is open ground", blockFile);
                return false;
            }
            m_CellMgr = cellMgr;
            m_ObjTreeWidth = Math.Max(cellMgr.GetMaxCol(), cellMgr.GetMaxRow()) * cellMgr.GetCellWidth();
            string tablePath = HomePath.GetAbsolutePath(blockFile) + ".tcf";
            try
            {
                TreeCacheFinder finder = new TreeCacheFinder();
                if (!File.Exists(tablePath))
                {
                    try
                    {
                        finder.PreprocessMap(cellMgr, tablePath);
                    }
                    catch (Exception)
                    {
                        tablePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(tablePath));
                        finder.PreprocessMap(cellMgr, tablePath);
                    }
                }
                finder.PrepareForSearch(tablePath);
                m_Finder = finder;
            }
            catch (Exception ex)
            {
                LogSystem.Error("SpatialSystem.Init: path table {0}: {1}", tablePath, ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Cell changes over the block map, one "row col status" a line. No patch file is in the
        /// tree, so this plain layout is this class's own; a missing file changes nothing.
        /// </summary>
        public bool LoadPatch(string patchFile)
        {
            if (null == m_CellMgr)
            {
                return false;
            }
            try
            {
                using (Stream stream = FileReaderProxy.ReadFileAsMemoryStream(patchFile))
                {
                    if (null == stream)
                    {
                        return false;
                    }
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string line;
                        while (null != (line = reader.ReadLine()))
                        {
                            string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            int row, col, status;
                            if (fields.Length == 3 && int.TryParse(fields[0], out row) && int.TryParse(fields[1], out col) && int.TryParse(fields[2], out status))
                            {
                                m_CellMgr.SetCellStatus(row, col, (byte)status);
                            }
                        }
                    }
                }
                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (Exception ex)
            {
                LogSystem.Error("SpatialSystem.LoadPatch {0}: {1}", patchFile, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Wall outlines in the text TmxToTxt writes ("layer#name#IsPolygon#x0,z0,x1,z1,..."
        /// a line, after a header line that starts with '#'); each point is multiplied by scale.
        /// A closed polygon gets its last edge back to the first point.
        /// </summary>
        public bool LoadObstacle(string obstacleFile, float scale)
        {
            m_ObstacleTree.Clear();
            try
            {
                using (Stream stream = FileReaderProxy.ReadFileAsMemoryStream(obstacleFile))
                {
                    if (null == stream)
                    {
                        return false;
                    }
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string line;
                        while (null != (line = reader.ReadLine()))
                        {
                            if (line.StartsWith("#"))
                            {
                                continue;
                            }
                            string[] fields = line.Split('#');
                            if (fields.Length < 4)
                            {
                                continue;
                            }
                            bool isPolygon = string.Compare(fields[2], "True", StringComparison.OrdinalIgnoreCase) == 0;
                            string[] nums = fields[3].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            List<Vector3> pts = new List<Vector3>();
                            for (int i = 0; i + 1 < nums.Length; i += 2)
                            {
                                float x = float.Parse(nums[i], System.Globalization.CultureInfo.InvariantCulture);
                                float z = float.Parse(nums[i + 1], System.Globalization.CultureInfo.InvariantCulture);
                                pts.Add(new Vector3(x * scale, 0, z * scale));
                            }
                            if (isPolygon && pts.Count > 2)
                            {
                                pts.Add(pts[0]);
                            }
                            if (pts.Count > 1)
                            {
                                m_ObstacleTree.AddObstacle(pts);
                            }
                        }
                    }
                }
                m_ObstacleTree.Build();
                return true;
            }
            catch (Exception ex)
            {
                LogSystem.Error("SpatialSystem.LoadObstacle {0}: {1}", obstacleFile, ex.Message);
                return false;
            }
        }

        public void Reset()
        {
            m_Objects.Clear();
            m_ObjTree.Clear();
            m_ObjTreeDirty = true;
            m_ObstacleTree.Clear();
            m_CellMgr = null;
            m_Finder = null;
        }

        /// <summary>
        /// Rebuilds the tree of characters from where they stand now.
        /// </summary>
        public void Tick()
        {
            RebuildObjTree();
        }

        public CellManager GetCellManager()
        {
            return m_CellMgr;
        }

        public void AddObj(ISpaceObject obj)
        {
            if (null != obj && !m_Objects.Contains(obj))
            {
                m_Objects.Add(obj);
                m_ObjTreeDirty = true;
            }
        }

        public void RemoveObj(ISpaceObject obj)
        {
            if (m_Objects.Remove(obj))
            {
                m_ObjTreeDirty = true;
            }
        }

        /// <summary>
        /// The characters whose disc reaches into the circle, as they stood at the last Tick (or
        /// now, when one was added or removed since).
        /// </summary>
        public List<ISpaceObject> GetObjectInCircle(Vector3 center, float radius)
        {
            if (m_ObjTreeDirty)
            {
                RebuildObjTree();
            }
            List<ISpaceObject> result = new List<ISpaceObject>();
            m_ObjTree.Query(center, radius, (float distSqr, PrKdTreeObject obj) =>
            {
                float reach = radius + obj.Radius;
                if (distSqr <= reach * reach)
                {
                    result.Add(obj.Object);
                }
            });
            return result;
        }

        /// <summary>
        /// Whether the object can walk straight to the point: every cell on the way is open ground
        /// and no wall cuts the way for its radius.
        /// </summary>
        public bool CanPass(ISpaceObject obj, Vector3 to)
        {
            if (null == obj)
            {
                return false;
            }
            Vector3 from = obj.GetPosition();
            if (!m_ObstacleTree.CheckVisibility(from, to, obj.GetRadius()))
            {
                return false;
            }
            return IsLineWalkable(from, to);
        }

        /// <summary>
        /// The way points from one point to another through the path table, the centres of the
        /// cells between the start cell and the target cell (neither end is in the list; callers
        /// add the target). Open ground, or ends outside the map, give an empty list.
        /// </summary>
        public List<Vector3> FindPath(Vector3 from, Vector3 to)
        {
            List<Vector3> result = new List<Vector3>();
            int sr, sc, tr, tc;
            if (null == m_CellMgr || null == m_Finder || !m_CellMgr.GetCell(from, out sr, out sc) || !m_CellMgr.GetCell(to, out tr, out tc))
            {
                return result;
            }
            List<CellPos> cells = new List<CellPos>();
            m_Finder.GetPath(new CellPos(sr, sc), new CellPos(tr, tc), cells);
            for (int i = 0; i < cells.Count; ++i)
            {
                CellPos cell = cells[i];
                if ((cell.row == sr && cell.col == sc) || (cell.row == tr && cell.col == tc))
                {
                    continue;
                }
                result.Add(m_CellMgr.GetCellCenter(cell.row, cell.col));
            }
            return result;
        }

        public bool GetNearstWalkablePosition(Vector3 pos, ref Vector3 walkablePos)
        {
            int row, col;
            if (null == m_CellMgr)
            {
                walkablePos = pos;
                return true;
            }
            m_CellMgr.GetCell(pos, out row, out col);
            if (m_CellMgr.IsWalkable(row, col))
            {
                walkablePos = pos;
                return true;
            }
            // Rings of cells round the point, nearest ring first.
            for (int ring = 1; ring <= c_MaxSearchRing; ++ring)
            {
                float bestDist = float.MaxValue;
                bool found = false;
                for (int r = row - ring; r <= row + ring; ++r)
                {
                    for (int c = col - ring; c <= col + ring; ++c)
                    {
                        if (Math.Abs(r - row) != ring && Math.Abs(c - col) != ring)
                        {
                            continue;
                        }
                        if (m_CellMgr.IsWalkable(r, c))
                        {
                            Vector3 center = m_CellMgr.GetCellCenter(r, c);
                            float dist = Geometry.DistanceSquare(center, pos);
                            if (dist < bestDist)
                            {
                                bestDist = dist;
                                walkablePos = new Vector3(center.X, pos.Y, center.Z);
                                found = true;
                            }
                        }
                    }
                }
                if (found)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// As GetNearstWalkablePosition; walking and running cross the same ground here (no caller
        /// shows a kind of cell only one of them may cross).
        /// </summary>
        public bool AdjustToNearstWalkablePosition(Vector3 pos, ref Vector3 walkablePos, PositionType type)
        {
            return GetNearstWalkablePosition(pos, ref walkablePos);
        }

        private bool IsLineWalkable(Vector3 from, Vector3 to)
        {
            if (null == m_CellMgr)
            {
                return true;
            }
            float step = m_CellMgr.GetCellWidth() / 2;
            float dist = Geometry.Distance(from, to);
            int count = step > 0 ? (int)Math.Ceiling(dist / step) : 0;
            for (int i = 0; i <= count; ++i)
            {
                float t = count > 0 ? (float)i / count : 0;
                Vector3 p = new Vector3(from.X + (to.X - from.X) * t, 0, from.Z + (to.Z - from.Z) * t);
                int row, col;
                m_CellMgr.GetCell(p, out row, out col);
                if (!m_CellMgr.IsWalkable(row, col))
                {
                    return false;
                }
            }
            return true;
        }

        private void RebuildObjTree()
        {
            if (m_ObjTreeWidth != m_ObjTree_BuiltWidth)
            {
                m_ObjTree = new PrKdTree(m_ObjTreeWidth);
                m_ObjTree_BuiltWidth = m_ObjTreeWidth;
            }
            if (m_Objects.Count > 0)
            {
                m_ObjTree.Build(m_Objects);
            }
            else
            {
                m_ObjTree.Clear();
            }
            m_ObjTreeDirty = false;
        }

        // Side of the square the character tree covers on a map-less scene.
        private const float c_DefaultWidth = 1024.0f;
        private const int c_MaxSearchRing = 16;

        private CellManager m_CellMgr;
        private TreeCacheFinder m_Finder;
        private KdObstacleTree m_ObstacleTree = new KdObstacleTree();
        private List<ISpaceObject> m_Objects = new List<ISpaceObject>();
        private float m_ObjTreeWidth = c_DefaultWidth;
        private float m_ObjTree_BuiltWidth = c_DefaultWidth;
        private PrKdTree m_ObjTree = new PrKdTree(c_DefaultWidth);
        private bool m_ObjTreeDirty = true;
    }
}
