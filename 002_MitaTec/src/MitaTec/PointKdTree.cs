/*
 * Keeps a copy of a point set and a 2D k-d tree over the points' X and Z coordinates, used for
 * range queries and for walking the tree's split lines. Build copies the points into m_Agents and
 * reorders that array so that each node covers a contiguous slice [Begin, End). Nodes live in a
 * flat array where a node's left subtree directly follows it. Query and VisitTree read the tree
 * from the last Build and share m_QueryStack, which each traversal leaves empty. Clear zeroes the
 * point count, so both then return without visiting anything until Build runs with points again.
 */
using System;
using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    public sealed class PointKdTree
    {
        /// <summary>
        /// Begin and End bound the node's slice of m_Agents, and the Min/Max fields are that
        /// slice's X-Z bounding box. Leaves set both child indices to 0, which cannot be confused
        /// with a real child because index 0 is the root.
        /// </summary>
        private struct PointKdNode
        {
            public int Begin;
            public int End;
            public int LeftChild;
            public float MaxX;
            public float MaxZ;
            public int RightChild;
            public float MinX;
            public float MinZ;
        }

        /// <summary>
        /// Nodes with at most this many points become leaves and are scanned point by point.
        /// </summary>
        public const Int32 c_MaxLeafSize = 4;

        /// <summary>
        /// Points are reordered in place during Build. The array may be longer than m_AgentCount,
        /// and only the first m_AgentCount entries are current.
        /// </summary>
        private Vector3[] m_Agents;
        private Int32 m_AgentCount;

        private PointKdNode[] m_AgentTree;
        /// <summary>
        /// Number of node slots the build expects to use, 2n for n points. A child index at or
        /// above it is only logged, not prevented.
        /// </summary>
        private Int32 m_AgentTreeCount;

        private Stack<Int32> m_BuildStack;
        private Stack<Int32> m_QueryStack;

        public PointKdTree()
        {
            m_BuildStack = new Stack<int>(4096);
            m_QueryStack = new Stack<int>(4096);
        }

        /// <summary>
        /// 构建 KD-Tree。
        /// </summary>
        public void Build(IList<Vector3> pts)
        {
            // When the buffer is too small it grows to twice the needed size, so later builds with
            // up to that many points reuse it. Both branches copy every point.
            if (m_Agents == null || m_Agents.Length < pts.Count)
            {
                m_AgentCount = 0;
                m_Agents = new Vector3[pts.Count * 2];
                foreach (Vector3 pos in pts)
                {
                    m_Agents[m_AgentCount++] = pos;
                }
            }
            else
            {
                m_AgentCount = 0;
                foreach (Vector3 pos in pts)
                {
                    m_Agents[m_AgentCount] = pos;
                    ++m_AgentCount;
                }
            }

            if (m_AgentCount > 0)
            {
                // A tree over n points uses at most 2n-1 nodes, because every split leaves both
                // halves non-empty. 3n slots therefore suffice, and the array only grows.
                if (m_AgentTree == null || m_AgentTree.Length < 3 * m_AgentCount)
                {
                    m_AgentTree = new PointKdNode[3 * m_AgentCount];
                    for (int i = 0; i < m_AgentTree.Length; ++i)
                    {
                        m_AgentTree[i] = default(PointKdNode);
                    }
                }
                m_AgentTreeCount = 2 * m_AgentCount;

                BuildAgentTreeRecursive();
            }
        }

        /// <summary>
        /// Only the count is reset; the arrays stay allocated for the next Build.
        /// </summary>
        public void Clear()
        {
            m_AgentCount = 0;
        }

        /// <summary>
        /// range is squared once, so a negative range behaves like its absolute value.
        /// </summary>
        public void Query(Vector3 pos, float range, MyAction<float, Vector3> visitor)
        {
            if (m_AgentTree != null && m_AgentCount > 0 && m_AgentTree.Length > 0)
            {
                float range_sq = Sqr(range);
                QueryAgentKdTreeRecursive(pos, range_sq, visitor);
            }
        }

        /// <summary>
        /// Adapts an action visitor to the bool form by always returning true, so the whole tree is
        /// visited.
        /// </summary>
        public void VisitTree(MyAction<float, float, float, float, Int32, Int32, Vector3[]> visitor)
        {
            VisitTree((minx, minz, maxx, maxz, Begin, End, objs)=> { visitor(minx, minz, maxx, maxz, Begin, End, objs); return true; });
        }

        public void VisitTree(MyFunc<float, float, float, float,Int32, Int32,Vector3[], bool> visitor)
        {
            if(m_AgentTree!=null && m_AgentCount > 0 && m_AgentTree.Length > 0)
            {
                VisitAgentTreeRecursive(visitor);
            }
        }

        /// <summary>
        /// Builds iteratively. Each work item is three ints pushed as node, end, begin, so they pop
        /// as begin, end, node.
        /// </summary>
        private void BuildAgentTreeRecursive()
        {
            Stack<Int32> stack = m_BuildStack;
            stack.Push(0);
            stack.Push(m_AgentCount);
            stack.Push(0);

            while (stack.Count >= 3)
            {
                var begin = stack.Pop();
                var end = stack.Pop();
                var node = stack.Pop();

                m_AgentTree[node].Begin = begin;
                m_AgentTree[node].End = end;

                {
                    float min_x = m_Agents[begin].X;
                    float max_x = min_x;
                    float min_z = m_Agents[begin].Z;
                    float max_z = min_z;

                    for (int i = begin + 1; i < end; ++i)
                    {
                        float x = m_Agents[i].X;
                        float z = m_Agents[i].Z;

                        if (min_x > x)
                        {
                            min_x = x;
                        }
                        else if (max_x < x)
                        {
                            max_x = x;
                        }

                        if (min_z > z)
                        {
                            min_z = z;
                        }
                        else if (max_z < z)
                        {
                            max_z = z;
                        }
                    }

                    m_AgentTree[node].MinX = min_x;
                    m_AgentTree[node].MaxX = max_x;
                    m_AgentTree[node].MinZ = min_z;
                    m_AgentTree[node].MaxZ = max_z;
                }

                if (end - begin > c_MaxLeafSize)
                {
                    // Splits across the wider extent at the box midpoint. For example, a box with
                    // X from 0 to 10 and Z from 0 to 4 splits at X = 5.
                    bool horizontal = (m_AgentTree[node].MaxX - m_AgentTree[node].MinX) > (m_AgentTree[node].MaxZ - m_AgentTree[node].MinZ);
                    float split_value = horizontal ? 0.5f * (m_AgentTree[node].MaxX + m_AgentTree[node].MinX) : 0.5f * (m_AgentTree[node].MaxZ + m_AgentTree[node].MinZ);

                    int left = begin;
                    int right = end;

                    // Two-pointer partition: afterwards, entries before left are below split_value
                    // and entries from left onward are at or above it.
                    while (left < right)
                    {
                        while (left < right && (horizontal ? m_Agents[left].X : m_Agents[left].Z) < split_value)
                        {
                            ++left;
                        }

                        while (right > left && (horizontal ? m_Agents[right - 1].X : m_Agents[right - 1].Z) >= split_value)
                        {
                            --right;
                        }

                        if (left < right)
                        {
                            Vector3 tmp = m_Agents[left];
                            m_Agents[left] = m_Agents[right - 1];
                            m_Agents[right - 1] = tmp;
                            ++left;
                            --right;
                        }
                    }

                    // If every point fell on one side, one point is moved across. This gives both
                    // children at least one point, so every slice shrinks and the loop ends.
                    if (left == end)
                    {
                        --left;
                    }

                    int leftSize = left - begin;

                    if (leftSize == 0)
                    {
                        ++leftSize;
                        ++left;
                    }

                    m_AgentTree[node].LeftChild = node + 1;
                    // The left subtree over leftSize points takes the next 2*leftSize-1 slots, and
                    // the right child follows them. For example, node 0 with leftSize 3 uses slots
                    // 1 to 5 for the left subtree and puts the right child at 6.
                    m_AgentTree[node].RightChild = node + 1 + (2 * leftSize - 1);

                    if (m_AgentTree[node].LeftChild >= m_AgentTreeCount || m_AgentTree[node].RightChild >= m_AgentTreeCount)
                    {
                        LogSystem.Error("cnt used errr={0} left={1} right={2} leftSize={3} begin={4} end={5} buildsize={6}",
                            node, left, right, leftSize, begin, end, m_AgentTreeCount);
                    }

                    // The right child's triple is pushed last, so it is built first. The order
                    // does not matter, because each triple carries its own slot index.
                    stack.Push(m_AgentTree[node].LeftChild);
                    stack.Push(left);
                    stack.Push(begin);

                    stack.Push(m_AgentTree[node].RightChild);
                    stack.Push(end);
                    stack.Push(left);
                }
                else
                {
                    m_AgentTree[node].LeftChild = 0;
                    m_AgentTree[node].RightChild = 0;
                }
            }
        }

        /// <summary>
        /// Calls visitor for every stored point whose Geometry.DistanceSquare to a is at most
        /// rangeSqr, passing that squared distance. A child is skipped when its box distance is at
        /// or beyond range. When the nearer box is out of range, both children are skipped.
        /// </summary>
        private void QueryAgentKdTreeRecursive(Vector3 a, float rangeSqr, MyAction<float, Vector3> visitor)
        {
            Stack<Int32> stack = m_QueryStack;

            stack.Push(0);

            while (stack.Count > 0)
            {
                Int32 node = stack.Pop();

                Int32 begin = m_AgentTree[node].Begin;
                Int32 end = m_AgentTree[node].End;
                Int32 left = m_AgentTree[node].LeftChild;
                Int32 right = m_AgentTree[node].RightChild;

                if (end - begin <= c_MaxLeafSize)
                {
                    for (int i = begin; i < end; ++i)
                    {
                        float distSq = Geometry.DistanceSquare(a, m_Agents[i]);
                        if (distSq <= rangeSqr)
                        {
                            visitor(distSq, m_Agents[i]);
                        }
                    }
                }
                else
                {
                    var ndleft = DistSqPointAABB(m_AgentTree[left].MinX, m_AgentTree[left].MinZ, m_AgentTree[left].MaxX, m_AgentTree[left].MaxZ, a);
                    var ndright = DistSqPointAABB(m_AgentTree[right].MinX, m_AgentTree[right].MinZ, m_AgentTree[right].MaxX, m_AgentTree[right].MaxZ, a);
                    // The nearer child is pushed first, so the farther one, when also in range, is
                    // popped first. Visitor calls therefore do not follow distance order.
                    if (ndleft < ndright)
                    {
                        if (ndleft < rangeSqr)
                        {
                            if (left > 0)
                            {
                                stack.Push(left);
                            }

                            if (ndright < rangeSqr && right > 0)
                            {
                                stack.Push(right);
                            }
                        }
                    }
                    else
                    {
                        if (ndright < rangeSqr)
                        {
                            if (right > 0)
                            {
                                stack.Push(right);
                            }

                            if (ndleft < rangeSqr && left > 0)
                            {
                                stack.Push(left);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first walk that reports each node's split line as a segment across its box,
        /// together with its slice and the point array. An X split gives (split, minZ)-(split,
        /// maxZ), and a Z split gives (minX, split)-(maxX, split). Leaves are reported too, with
        /// the line their box would split on. A false return clears the shared stack and stops the
        /// walk.
        /// </summary>
        private void VisitAgentTreeRecursive(MyFunc<float, float, float, float,Int32,Int32,Vector3[], bool> visitor)
        {
            Stack<Int32> stack = m_QueryStack;
            stack.Push(0);

            while(stack.Count > 0)
            {
                Int32 node = stack.Pop();

                Int32 begin = m_AgentTree[node].Begin;
                Int32 end = m_AgentTree[node].End;
                Int32 left = m_AgentTree[node].LeftChild;
                float maxX = m_AgentTree[node].MaxX;
                float maxZ = m_AgentTree[node].MaxZ;
                Int32 right = m_AgentTree[node].RightChild;
                float minX = m_AgentTree[node].MinX;
                float minZ = m_AgentTree[node].MinZ;

                bool horizontal = ((maxX - minX) > (maxZ - minZ));

                if (horizontal)
                {
                    float split = 0.5f * (maxX + minX);
                    if(!visitor(split, minZ, split, maxZ,begin,end,m_Agents))
                    {
                        stack.Clear();
                        return;
                    }
                }
                else
                {
                    float split = 0.5f * (maxZ + minZ);
                    if (!visitor(minX, split, maxX, split,begin,end,m_Agents))
                    {
                        stack.Clear();
                        return;
                    }
                }

                if (left > 0)
                {
                    stack.Push(left);
                }
                if (right > 0)
                {
                    stack.Push(right);
                }
            }
        }

        private static float Sqr(float a) => a * a;

        /// <summary>
        /// Squared distance from p to the X-Z box, which is zero inside the box. For example, p.X =
        /// 5 with box X from 0 to 2 and p.Z inside the box gives 9.
        /// </summary>
        private static float DistSqPointAABB(float xmin, float zmin, float xmax, float zmax, Vector3 p)
        {
            float sq = 0.0f;
            if (p.X < xmin) sq += Sqr(xmin - p.X);
            if (p.X > xmax) sq += Sqr(p.X - xmax);
            if (p.Z < zmin) sq += Sqr(zmin - p.Z);
            if (p.Z > zmax) sq += Sqr(p.Z - zmax);
            return sq;
        }
    }
}
