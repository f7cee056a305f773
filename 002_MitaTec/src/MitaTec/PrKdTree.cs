/*
 * Indexes objects in the X-Z plane with a region tree over the square from 0 to the given width,
 * halving each cell at its midpoint on X at even depths and on Z at odd depths. Build copies the
 * given objects into reusable PrKdTreeObject wrappers, sizes a flat node array and partitions the
 * wrappers in place, so that each node owns one contiguous slice of them. An object whose
 * radius-padded box fits strictly inside a child cell moves down to that child, and the rest stay
 * at the node that could not place them. Query and VisitTree walk the built nodes with an explicit
 * stack, and a visitor can stop the walk early; both do nothing until Build has run on a non-empty
 * set.
 */
using System;
using System.Collections.Generic;
using DashFireSpatial;
using ScriptRuntime;

namespace MitaTec
{
    public sealed class PrKdTree
    {
        /// <summary>
        /// A node with more than four objects is split; a node with four or fewer becomes a leaf
        /// that keeps all of them.
        /// </summary>
        public const int c_MaxLeafSize = 4;

        private float m_Width;

        /// <summary>
        /// Only the first m_ObjectsSize entries belong to the current tree; later slots keep
        /// wrappers from earlier builds so they can be reused.
        /// </summary>
        private PrKdTreeObject[] m_Objects;
        private int m_ObjectsSize;

        /// <summary>
        /// Index 0 is the root and is never anyone's child, so a child index of 0 means the node
        /// has no child.
        /// </summary>
        private TreeNode[] m_TreeNode;
        private int m_TreeNodeSize;

        /// <summary>
        /// Holds triples pushed as node index, end, begin, so they pop back as begin, end, node.
        /// </summary>
        private Stack<int> m_BuildStack;
        /// <summary>
        /// Query and VisitTree share this stack, so a visitor must not start another query or visit
        /// on the same tree; the inner walk would pop the outer walk's pending nodes.
        /// </summary>
        private Stack<int> m_QueryStack;    

        public PrKdTree(float width)
        {
            m_Width = 128.0f;
            m_BuildStack = new Stack<int>(4096);
            m_QueryStack = new Stack<int>(4096);

            // The root cell spans 0 to width on both X and Z, so an object lying outside that
            // square never fits a child cell and stays at the root.
            m_Width = width;
        }

        /// <summary>
        /// When the wrapper array is missing or too short, it is replaced and filled with new
        /// wrappers. Otherwise the existing wrappers are refreshed with CopyFrom, and new ones are
        /// created only for empty slots.
        /// </summary>
        public void Build(IList<ISpaceObject> objs)
        {
            if (m_Objects == null
                || m_Objects.Length < objs.Count)
            {
                m_ObjectsSize = 0;
                // Allocating twice the count lets later builds with up to that many objects reuse
                // the array; for example, 50 objects give 100 slots.
                m_Objects = new PrKdTreeObject[objs.Count * 2];
                foreach (var obj in objs)
                {
                    m_Objects[m_ObjectsSize++] = new PrKdTreeObject(obj);
                }
            }
            else
            {
                m_ObjectsSize = 0;
                foreach (var obj in objs)
                {
                    if (m_Objects[m_ObjectsSize] == null)
                    {
                        m_Objects[m_ObjectsSize] = new PrKdTreeObject(obj);
                    }
                    else
                    {
                        m_Objects[m_ObjectsSize].CopyFrom(obj);
                    }
                    ++m_ObjectsSize;
                }

            }

            // An empty set skips building, and the queries also check m_ObjectsSize, so nodes left
            // from an older build are never read.
            if (m_ObjectsSize > 0)
            {
                // The node array holds twelve nodes per object, e.g. 100 objects give 1200 nodes.
                // It is regrown when a larger set arrives, or during a build that needs more nodes.
                if (m_TreeNode == null
                    || m_TreeNodeSize < m_ObjectsSize * 12)
                {
                    m_TreeNode = new TreeNode[m_ObjectsSize * 12];
                    for (int i = 0; i < m_TreeNode.Length; i++)
                    {
                        m_TreeNode[i] = new TreeNode();
                    }
                    m_TreeNodeSize = m_ObjectsSize * 12;
                }

                OfflineBuild();
            }
        }

        /// <summary>
        /// Only the count is reset; arrays and wrappers stay allocated for the next Build, and
        /// queries and visits return at once until then.
        /// </summary>
        public void Clear()
        {
            m_ObjectsSize = 0;
        }

        public void Query(ISpaceObject obj, float range, MyAction<float, PrKdTreeObject> visitor)
        {
            Query(obj.GetPosition(), range, visitor);
        }

        /// <summary>
        /// The action is adapted to the predicate form by always returning true, so the walk is
        /// never cut short.
        /// </summary>
        public void Query(Vector3 pos, float range, MyAction<float, PrKdTreeObject> visitor)
        {
            if (m_TreeNode != null && m_ObjectsSize > 0 && m_TreeNode.Length > 0)
            {
                float rangeSqr = Sqr(range);
                OfflineQuery(pos, range, rangeSqr, (distSqr, obj) =>
                {
                    visitor(distSqr, obj);
                    return true;
                });
            }
        }

        public void Query(ISpaceObject obj, float range, MyFunc<float, PrKdTreeObject, bool> visitor)
        {
            Query(obj.GetPosition(), range, visitor);
        }

        public void Query(Vector3 pos, float range, MyFunc<float, PrKdTreeObject, bool> visitor)
        {
            if (m_TreeNode != null && m_ObjectsSize > 0 && m_TreeNode.Length > 0)
            {
                float rangeSqr = Sqr(range);
                OfflineQuery(pos, range, rangeSqr, visitor);
            }
        }

        public void VisitTree(MyAction<float, float, float, float, int, int, PrKdTreeObject[]> visitor)
        {
            VisitTree((x0, z0, x1, z1, begin, end, objs)=>
            {
                visitor(x0, z0, x1, z1, begin, end, objs);
                return true;
            });
        }

        /// <summary>
        /// The callback receives the node's split line as a segment (x0, z0)-(x1, z1), the node's
        /// own slice bounds, and the whole wrapper array to index with them.
        /// </summary>
        public void VisitTree(MyFunc<float, float, float, float, int, int, PrKdTreeObject[], bool> visitor)
        {
            if(m_TreeNode == null || m_ObjectsSize <= 0 || m_TreeNode.Length <= 0)
            {
                return;
            }
            OfflineVisit(visitor);
        }

        /// <summary>
        /// Begin and End bound only the objects kept at this node itself, not those of its subtree.
        /// Min and Max give the node's cell, and Depth picks the split axis.
        /// </summary>
        private struct TreeNode
        {
            internal int ChildLeft;
            internal int ChildRight;
            internal int Begin;
            internal int End;
            internal int Depth;

            internal float MaxX;
            internal float MaxZ;

            internal float MinX;
            internal float MinZ;
        }

        /// <summary>
        /// Processes nodes depth-first from a work stack, splitting any node whose slice holds more
        /// than c_MaxLeafSize objects. Each split reorders that slice into three parts: objects
        /// kept at the node, then left-child objects, then right-child objects.
        /// </summary>
        private void OfflineBuild()
        {
            int nodeIndex = 1;

            //root node
            m_TreeNode[0].Depth = 0;
            m_TreeNode[0].MinX = 0.0f;
            m_TreeNode[0].MinZ = 0.0f;
            m_TreeNode[0].MaxX = m_Width;
            m_TreeNode[0].MaxZ = m_Width;

            m_BuildStack.Push(0);
            m_BuildStack.Push(m_ObjectsSize);
            m_BuildStack.Push(0);

            // Each work item is three stack entries, so the loop ends once no full triple remains.
            while (m_BuildStack.Count >= 3)
            {
                int begin = m_BuildStack.Pop();
                int end = m_BuildStack.Pop();
                int node_index = m_BuildStack.Pop();

                if (end - begin > c_MaxLeafSize)
                {
                    int lvl = m_TreeNode[node_index].Depth;

                    float xmin = m_TreeNode[node_index].MinX;
                    float ymin = m_TreeNode[node_index].MinZ;
                    float xmax = m_TreeNode[node_index].MaxX;
                    float ymax = m_TreeNode[node_index].MaxZ;

                    float xmid = (xmin + xmax) / 2.0f;
                    float ymid = (ymin + ymax) / 2.0f;

                    // Even depths split on X and odd depths on Z. With width 128, for example, the
                    // root gives a left cell of x 0..64 and a right cell of x 64..128, both
                    // spanning z 0..128; the left cell then splits at z 64.
                    bool mark = (lvl % 2 == 0);

                    float x0 = xmin;
                    float y0 = ymin;
                    float x1 = mark ? xmid : xmax;
                    float y1 = mark ? ymax : ymid;

                    float x2 = mark ? xmid : xmin;
                    float y2 = mark ? ymin : ymid;
                    float x3 = xmax;
                    float y3 = ymax;

                    // Each split writes two children. If that would run past the array end, the
                    // array is doubled, and the new default-valued slots are fully overwritten by
                    // the child writes below.
                    if (nodeIndex + 2 > m_TreeNode.Length)
                    {
                        Array.Resize(ref m_TreeNode, m_TreeNode.Length * 2);
                        m_TreeNodeSize = m_TreeNode.Length;
                    }

                    //left node
                    m_TreeNode[node_index].ChildLeft = nodeIndex;
                    // Both children are created even when one will get no objects; such a child
                    // keeps an empty slice and no children.
                    m_TreeNode[nodeIndex].Depth = 1 + lvl;
                    m_TreeNode[nodeIndex].Begin = 0;
                    m_TreeNode[nodeIndex].End = 0;
                    m_TreeNode[nodeIndex].ChildLeft = 0;
                    m_TreeNode[nodeIndex].ChildRight = 0;
                    m_TreeNode[nodeIndex].MinX = x0;
                    m_TreeNode[nodeIndex].MinZ = y0;
                    m_TreeNode[nodeIndex].MaxX = x1;
                    m_TreeNode[nodeIndex].MaxZ = y1;
                    nodeIndex++;

                    //right node
                    m_TreeNode[node_index].ChildRight = nodeIndex;
                    m_TreeNode[nodeIndex].Depth = 1 + lvl;
                    m_TreeNode[nodeIndex].Begin = 0;
                    m_TreeNode[nodeIndex].End = 0;
                    m_TreeNode[nodeIndex].ChildLeft = 0;
                    m_TreeNode[nodeIndex].ChildRight = 0;
                    m_TreeNode[nodeIndex].MinX = x2;
                    m_TreeNode[nodeIndex].MinZ = y2;
                    m_TreeNode[nodeIndex].MaxX = x3;
                    m_TreeNode[nodeIndex].MaxZ = y3;
                    nodeIndex++;

                    // The partition works like a two-ended quicksort pass. i scans forward over
                    // left-cell objects, first_not_on_left scans backward over right-cell objects,
                    // and straddling objects are gathered at the front, starting at mid_first.
                    int left = begin;
                    int mid_first = begin;
                    int i = begin;
                    int first_not_on_left = end;

                    //[left, mid_first): objects on both halves, [mid_first, i): left half, [i, end): right half
                    while (i < first_not_on_left)
                    {
                        while (i < first_not_on_left)
                        {
                            PrKdTreeObject obj = m_Objects[i];
                            if (TestOnLeft(obj, x0, y0, x1, y1))
                            {
                                ++i;
                                continue;
                            }
                            // An object fitting neither child cell straddles the split line or
                            // lies outside this cell, so it is flagged to stay at this node.
                            if (!TestOnLeft(obj, x2, y2, x3, y3))
                            {
                                obj.left = true;
                            }
                            break;
                        }

                        while (i < first_not_on_left)
                        {
                            PrKdTreeObject obj_on_last = m_Objects[first_not_on_left - 1];
                            if (TestOnLeft(obj_on_last, x2, y2, x3, y3))
                            {
                                --first_not_on_left;
                                continue;
                            }
                            if (!TestOnLeft(obj_on_last, x0, y0, x1, y1))
                            {
                                obj_on_last.left = true;
                            }
                            break;
                        }

                        if (i < first_not_on_left)
                        {
                            // The forward scan stopped on a right-cell object and the backward
                            // scan stopped on a left-cell object, so one swap places both.
                            if (!m_Objects[i].left && !m_Objects[first_not_on_left - 1].left)
                            {
                                PrKdTreeObject tmp = m_Objects[i];
                                m_Objects[i] = m_Objects[first_not_on_left - 1];
                                m_Objects[first_not_on_left - 1] = tmp;

                                i++;
                                first_not_on_left--;
                                continue;
                            }

                            // The straddler at i trades places with the first left-cell object at
                            // mid_first, which keeps [mid_first, i) holding only left-cell
                            // objects.
                            if (m_Objects[i].left)
                            {
                                PrKdTreeObject tmp = m_Objects[mid_first];
                                m_Objects[mid_first] = m_Objects[i];
                                m_Objects[i] = tmp;

                                ++mid_first;
                                ++i;
                            }

                            // The straddler at the back goes to mid_first. The object it displaces
                            // lands in the unscanned range and is classified again on the next
                            // pass.
                            if (i < first_not_on_left && m_Objects[first_not_on_left - 1].left)
                            {
                                PrKdTreeObject tmp = m_Objects[mid_first];
                                m_Objects[mid_first] = m_Objects[first_not_on_left - 1];
                                m_Objects[first_not_on_left - 1] = tmp;

                                ++mid_first;
                                // If mid_first had equalled i, the straddler now sits at i, so i
                                // steps past it.
                                if (mid_first > i)
                                {
                                    ++i;
                                }
                            }
                        }
                    }

                    // The node's own slice holds only the straddlers; the children get the rest
                    // below.
                    m_TreeNode[node_index].Begin = left;
                    m_TreeNode[node_index].End = mid_first;

                    // Only non-empty child slices are queued; an empty child is never visited by
                    // the build loop.
                    if (i > mid_first)
                    {
                        m_BuildStack.Push(m_TreeNode[node_index].ChildLeft);
                        m_BuildStack.Push(i);
                        m_BuildStack.Push(mid_first);
                    }

                    if (end > i)
                    {
                        m_BuildStack.Push(m_TreeNode[node_index].ChildRight);
                        m_BuildStack.Push(end);
                        m_BuildStack.Push(i);
                    }
                }
                else
                {
                    // A leaf keeps its whole slice and has both child links set to 0, the no-child
                    // marker.
                    m_TreeNode[node_index].Begin = begin;
                    m_TreeNode[node_index].End = end;
                    m_TreeNode[node_index].ChildLeft = 0;
                    m_TreeNode[node_index].ChildRight = 0;
                }
            }
        }

        /// <summary>
        /// Each visited node's own objects are checked, and children are pushed only if their cell
        /// overlaps the query square along the node's split axis.
        /// </summary>
        private void OfflineQuery(Vector3 center, float range, float rangeSqr, MyFunc<float, PrKdTreeObject, bool> visitor)
        {
            float minX = center.X - range;
            float maxX = center.X + range;

            float minZ = center.Z - range;
            float maxZ = center.Z + range;

            m_QueryStack.Push(0);
            while (m_QueryStack.Count > 0)
            {
                int node_index = m_QueryStack.Pop();
                int left = m_TreeNode[node_index].Begin;
                int right = m_TreeNode[node_index].End;
                int depth = m_TreeNode[node_index].Depth;
                int c0 = m_TreeNode[node_index].ChildLeft;
                int c1 = m_TreeNode[node_index].ChildRight;

                if (right > left)
                {
                    for (int i = left; i < right; i++)
                    {
                        PrKdTreeObject obj = m_Objects[i];
                        // An object passes if its box overlaps the axis-aligned square of
                        // half-size range around the center. No circular test is made here, so the
                        // visitor must use the squared distance it receives to apply one.
                        if (Geometry.RectangleOverlapRectangle(center.X - range, center.Z - range, center.X + range, center.Z + range, obj.MinX, obj.MinZ, obj.MaxX, obj.MaxZ))
                        {
                            float dist = Geometry.DistanceSquare(center, m_Objects[i].Position);
                            if (!visitor(dist, m_Objects[i]))
                            {
                                // The stack is emptied before returning so the next query or visit
                                // starts from a clean stack.
                                m_QueryStack.Clear();
                                return;
                            }
                        }
                    }
                }

                // isOdd is true at even depths, where the children were split on X.
                bool isOdd = depth % 2 == 0;

                float xmin = m_TreeNode[node_index].MinX;
                float ymin = m_TreeNode[node_index].MinZ;

                float xmax = m_TreeNode[node_index].MaxX;
                float ymax = m_TreeNode[node_index].MaxZ;

                if (isOdd)
                {
                    // The half computed from the parent's bounds equals the child's cell. The
                    // other axis is unchanged from the parent, so only the split axis needs
                    // testing.
                    if (c0>0)
                    {
                        float node_min_x = xmin;
                        float node_max_x = (xmin + xmax) / 2f;
                        if (Overlap(minX, maxX, node_min_x, node_max_x))
                        {
                            m_QueryStack.Push(c0);
                        }
                    }

                    if (c1 > 0)
                    {
                        float node_min_x = (xmin + xmax) / 2f;
                        float node_max_x = xmax;
                        if (Overlap(minX, maxX, node_min_x, node_max_x))
                        {
                            m_QueryStack.Push(c1);
                        }
                    }
                }
                else
                {
                    if (c0 > 0)
                    {
                        float node_min_z = ymin;
                        float node_max_z = (ymin + ymax) / 2f;
                        if (Overlap(minZ, maxZ, node_min_z, node_max_z))
                        {
                            m_QueryStack.Push(c0);
                        }
                    }

                    if (c1 > 0)
                    {
                        float node_min_z = (ymin + ymax) / 2f;
                        float node_max_z = ymax;
                        if (Overlap(minZ, maxZ, node_min_z, node_max_z))
                        {
                            m_QueryStack.Push(c1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visits every node with no pruning, pushing the left child before the right, so the right
        /// subtree is popped first.
        /// </summary>
        private void OfflineVisit(MyFunc<float, float, float, float, int, int, PrKdTreeObject[], bool> visitor)
        {
            m_QueryStack.Push(0);
            while (m_QueryStack.Count > 0)
            {
                int node_index = m_QueryStack.Pop();
                int left = m_TreeNode[node_index].Begin;
                int right = m_TreeNode[node_index].End;
                int depth = m_TreeNode[node_index].Depth;
                int c0 = m_TreeNode[node_index].ChildLeft;
                int c1 = m_TreeNode[node_index].ChildRight;

                float xmin = m_TreeNode[node_index].MinX;
                float ymin = m_TreeNode[node_index].MinZ;

                float xmax = m_TreeNode[node_index].MaxX;
                float ymax = m_TreeNode[node_index].MaxZ;

                bool isOdd = depth % 2 == 0;
                // At even depths the segment is the vertical line x = middle across the cell; at
                // odd depths it is the horizontal line z = middle. Leaves are reported the same
                // way even though they were not split.
                if (isOdd)
                {
                    float middle = 0.5f * (xmin + xmax);
                    if (!visitor(middle, ymin, middle, ymax, left, right, m_Objects))
                    {
                        m_QueryStack.Clear();
                        return;
                    }
                }
                else
                {
                    float middle = 0.5f * (ymin + ymax);
                    if (!visitor(xmin, middle, xmax, middle, left, right, m_Objects))
                    {
                        m_QueryStack.Clear();
                        return;
                    }
                }

                if (c0 > 0)
                {
                    m_QueryStack.Push(c0);
                }

                if (c1 > 0)
                {
                    m_QueryStack.Push(c1);
                }
            }
        }

        /// <summary>
        /// Tests whether the intervals [x1, y1] and [x2, y2] overlap, counting a gap of up to
        /// 0.0001 as touching. For example, [0, 5] and [5.00005, 8] overlap, while [0, 5] and
        /// [5.001, 8] do not.
        /// </summary>
        private static bool Overlap(float x1, float y1, float x2, float y2)
        {
            if (x1 > y2 + 0.0001f)
            {
                return false;
            }
            if (y1 < x2 - 0.0001f)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The object is treated as the square from its position minus its radius to its position
        /// plus its radius.
        /// </summary>
        private static bool TestOnLeft(PrKdTreeObject obj, float minX, float minZ, float maxX, float maxZ)
        {
            float objMinX = obj.Position.X - obj.Radius;
            float objMaxX = obj.Position.X + obj.Radius;

            float objMinZ = obj.Position.Z - obj.Radius;
            float objMaxZ = obj.Position.Z + obj.Radius;

            return Within(objMinX, objMinZ, objMaxX, objMaxZ, minX, minZ, maxX, maxZ);
        }

        /// <summary>
        /// Containment is strict, with a 0.0001 margin on every side. With a split at x 64, for
        /// example, an object at x 60 with radius 4 reaches 64 exactly, fails both child cells and
        /// stays at the parent.
        /// </summary>
        private static bool Within(float minX, float minZ, float maxX, float maxZ, float x0, float z0, float x1, float z1)
        {
            if (minX > x0 + 0.0001f && maxX < x1 - 0.0001f && minZ > z0 + 0.0001f && maxZ < z1 - 0.0001f)
            {
                return true;
            }
            return false;
        }

        private static float Sqr(float a)
        {
            return a * a;
        }
    }
}
