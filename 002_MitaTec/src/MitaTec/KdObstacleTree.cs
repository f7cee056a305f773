/*
 * Stores obstacle polygons as rings of linked vertices, where each vertex stands for the edge
 * running to its next vertex. It organises those edges into a binary space partition for distance
 * and line-of-sight queries. AddObstacle appends rings to m_Obstacles, and Build must run
 * afterwards before Query or CheckVisibility see them, because both read only m_Tree. Building
 * picks a splitting edge per node, sends the other edges to its left or right side, and cuts edges
 * that cross it, appending the cut vertices to m_Obstacles and relinking the rings. Query walks
 * the tree with the reusable m_Stack and returns in-range edges sorted by squared distance, while
 * CheckVisibility recurses over the tree. Clear empties only m_Obstacles, so m_Tree keeps
 * answering queries until Build runs again.
 */
using System;
using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    public sealed class KdObstacleTree
    {
        /// <summary>
        /// Segment is the splitting edge, running from Segment.m_Point to
        /// Segment.m_NextObstacle.m_Point. Left holds edges on its left side and Right those on its
        /// right, and a null child means that side is empty.
        /// </summary>
        private class ObstacleTreeNode
        {
            public ObstacleTreeNode Left;
            public Obstacle Segment; 
            public ObstacleTreeNode Right;
        };

        public KdObstacleTree()
        {
            m_Obstacles = new List<Obstacle>();
            // Preallocated traversal stack reused by every query. Each traversal pops until the
            // stack is empty, so it starts empty for the next call.
            m_Stack = new Stack<ObstacleTreeNode>(4096);
        }

        /// <summary>
        /// Pair compared lexicographically: Primary decides and Secondary only breaks ties.
        /// BuildObstacleTree fills it with the larger and the smaller side count, so (3,2) ranks
        /// below (4,1), and (3,1) ranks below (3,2). A lower cost means a better split, so the more
        /// balanced split wins, and among equal maxima the one with fewer edges wins.
        /// </summary>
        private struct SplitCost
        {
            public SplitCost(float a, float b)
            {
                Primary = a;
                Secondary = b;
            }
            public static bool operator < (SplitCost a, SplitCost b)
            {
                return (a.Primary < b.Primary) || (!(b.Primary < a.Primary) && a.Secondary < b.Secondary);
            }
            public static bool operator <= (SplitCost a, SplitCost b)
            {
                // Equality uses exact float comparison, so <= reduces to < unless both fields
                // match.
                return (a.Primary == b.Primary && a.Secondary == b.Secondary) || a < b;
            }
            public static bool operator > (SplitCost a, SplitCost b)
            {
                return !(a <= b);
            }
            public static bool operator >= (SplitCost a, SplitCost b)
            {
                return !(a < b);
            }
            public float Primary;
            public float Secondary;
        }

        public List<Obstacle> Obstacles
        {
            get
            {
                return m_Obstacles;
            }
        }

        /// <summary>
        /// Appends the vertices as a closed ring in which the last vertex links back to the first,
        /// so the final edge runs from the last vertex to the first. Returns the index of the first
        /// new vertex in Obstacles, or -1 with nothing added when fewer than two vertices are
        /// given.
        /// </summary>
        public int AddObstacle(IList<Vector3> vertices)
        {
            if (vertices.Count < 2)
            {
                return -1;
            }

            // Index of the ring's first vertex. Later vertices follow it contiguously, which lets
            // the closing link below find it by this index.
            int obstacleNo = m_Obstacles.Count;

            for (int i = 0; i < vertices.Count; ++i)
            {
                Obstacle obstacle = new Obstacle();
                obstacle.m_Point = vertices[i];

                // Links to the vertex appended on the previous iteration, which is the last entry
                // in m_Obstacles.
                if (i != 0)
                {
                    obstacle.m_PrevObstacle = m_Obstacles[m_Obstacles.Count - 1];
                    obstacle.m_PrevObstacle.m_NextObstacle = obstacle;
                }

                if (i == vertices.Count - 1)
                {
                    obstacle.m_NextObstacle = m_Obstacles[obstacleNo];
                    obstacle.m_NextObstacle.m_PrevObstacle = obstacle;
                }

                // Direction toward the next vertex, wrapping to vertex 0 for the last vertex.
                obstacle.m_UnitDir = VectorMath.normalize(vertices[(i == vertices.Count - 1 ? 0 : i + 1)] - vertices[i]);

                // A two-vertex ring is a single segment walked both ways, so both of its vertices
                // are marked convex without a turn test.
                if (vertices.Count == 2)
                {
                    obstacle.m_IsConvex = true;
                }
                else
                {
                    // A vertex is convex when leftOf of its predecessor, itself and its successor
                    // is at least zero, with wrap-around at both ends of the list.
                    obstacle.m_IsConvex = VectorMath.leftOf(vertices[(i == 0 ? vertices.Count - 1 : i - 1)], vertices[i], vertices[(i == vertices.Count - 1 ? 0 : i + 1)]) >= 0.0f;
                }

                m_Obstacles.Add(obstacle);
            }

            return obstacleNo;
        }

        public void Build()
        {
            // Works on a copy because BuildObstacleTree appends split vertices to m_Obstacles
            // while it runs; the copy keeps the root call's input list fixed.
            IList<Obstacle> obstacleList = new List<Obstacle>(m_Obstacles.Count);

            for (int i = 0; i < m_Obstacles.Count; ++i)
            {
                obstacleList.Add(m_Obstacles[i]);
            }

            // Replaces any previous tree. Split vertices from an earlier build remain ring members
            // in m_Obstacles, so a rebuild partitions them like any other edge start.
            m_Tree = BuildObstacleTree(obstacleList);
        }

        public void Clear()
        {
            m_Obstacles.Clear();
        }

        /// <summary>
        /// Picks one edge as the splitter and recursively partitions the rest. Each edge is the
        /// pair (vertex, vertex.m_NextObstacle), and an edge whose ends fall on opposite sides is
        /// cut in two at the splitter's line. An empty list returns null, which is what gives
        /// leaves their null children.
        /// </summary>
        private ObstacleTreeNode BuildObstacleTree(IList<Obstacle> obstacles)
        {
            if (obstacles.Count == 0)
            {
                return null;
            }

            ObstacleTreeNode node = new ObstacleTreeNode();

            int optimalSplit = 0;
            // Starting the best cost at (n, n) ensures the first candidate is accepted. Each other
            // edge adds at most one to each side, so a candidate's larger side is at most n-1.
            int minLeft = obstacles.Count;
            int minRight = obstacles.Count;

            for (int i = 0; i < obstacles.Count; ++i)
            {
                int leftSize = 0;
                int rightSize = 0;

                Obstacle obstacleI1 = obstacles[i];
                Obstacle obstacleI2 = obstacleI1.m_NextObstacle;

                for (int j = 0; j < obstacles.Count; ++j)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    Obstacle obstacleJ1 = obstacles[j];
                    Obstacle obstacleJ2 = obstacleJ1.m_NextObstacle;

                    float j1LeftOfI = VectorMath.leftOf(obstacleI1.m_Point, obstacleI2.m_Point, obstacleJ1.m_Point);
                    float j2LeftOfI = VectorMath.leftOf(obstacleI1.m_Point, obstacleI2.m_Point, obstacleJ2.m_Point);

                    // Edges whose ends are both no more than 0.0001 to the right of the splitter's
                    // line count as left. Edges whose ends are both no more than 0.0001 to its
                    // left count as right. Crossing edges count on both sides, because they will
                    // be cut.
                    if (j1LeftOfI >= -0.0001f && j2LeftOfI >= -0.0001f)
                    {
                        ++leftSize;
                    }
                    else if (j1LeftOfI <= 0.0001f && j2LeftOfI <= 0.0001f)
                    {
                        ++rightSize;
                    }
                    else
                    {
                        ++leftSize;
                        ++rightSize;
                    }

                    // Stops counting once this candidate cannot beat the best. Its counts stay
                    // partial, but the check below rejects it, because the partial cost already
                    // ties or exceeds the best.
                    if (new SplitCost(Math.Max(leftSize, rightSize), Math.Min(leftSize, rightSize)) >= new SplitCost(Math.Max(minLeft, minRight), Math.Min(minLeft, minRight)))
                    {
                        break;
                    }
                }

                if (new SplitCost(Math.Max(leftSize, rightSize), Math.Min(leftSize, rightSize)) < new SplitCost(Math.Max(minLeft, minRight), Math.Min(minLeft, minRight)))
                {
                    minLeft = leftSize;
                    minRight = rightSize;
                    optimalSplit = i;
                }
            }

            {
                // The lists are pre-filled to the exact sizes counted for the chosen splitter,
                // whose count was never cut short by the early break. This lets the second pass
                // fill each slot exactly once by index.
                IList<Obstacle> leftObstacles = new List<Obstacle>(minLeft);

                for (int i = 0; i < minLeft; ++i)
                {
                    leftObstacles.Add(null);
                }

                IList<Obstacle> rightObstacles = new List<Obstacle>(minRight);

                for (int i = 0; i < minRight; ++i)
                {
                    rightObstacles.Add(null);
                }


                int leftCounter = 0;
                int rightCounter = 0;
                int i1 = optimalSplit;

                Obstacle obstacleI1 = obstacles[i1];
                Obstacle obstacleI2 = obstacleI1.m_NextObstacle;

                for (int j = 0; j < obstacles.Count; ++j)
                {
                    Obstacle obstacleJ1 = obstacles[j];
                    Obstacle obstacleJ2 = obstacleJ1.m_NextObstacle;

                    if (i1 == j)
                    {
                        continue;
                    }

                    float j1LeftOfI = VectorMath.leftOf(obstacleI1.m_Point, obstacleI2.m_Point, obstacleJ1.m_Point);
                    float j2LeftOfI = VectorMath.leftOf(obstacleI1.m_Point, obstacleI2.m_Point, obstacleJ2.m_Point);

                    if (j1LeftOfI >= -0.0001f && j2LeftOfI >= -0.0001f)
                    {
                        leftObstacles[leftCounter++] = (obstacles[j]);
                    }
                    else if (j1LeftOfI <= 0.0001f && j2LeftOfI <= 0.0001f)
                    {
                        rightObstacles[rightCounter++] = (obstacles[j]);
                    }
                    else
                    {
                        // t is the fraction along J1→J2 at which the edge meets the splitter's
                        // line, found as a ratio of two determinants. For example, with J1 one
                        // unit on one side and J2 three units on the other, t is 0.25.
                        float t = VectorMath.det(obstacleI2.m_Point - obstacleI1.m_Point, obstacleJ1.m_Point - obstacleI1.m_Point) / VectorMath.det(obstacleI2.m_Point - obstacleI1.m_Point, obstacleJ1.m_Point - obstacleJ2.m_Point);

                        Vector3 splitPoint = obstacleJ1.m_Point + t * (obstacleJ2.m_Point - obstacleJ1.m_Point);

                        // The new vertex is spliced into J1's ring between J1 and J2 and inherits
                        // J1's direction, so J1→new and new→J2 are the two halves of the old edge.
                        Obstacle newObstacle = new Obstacle();
                        newObstacle.m_Point = splitPoint;
                        newObstacle.m_PrevObstacle = obstacleJ1;
                        newObstacle.m_NextObstacle = obstacleJ2;
                        newObstacle.m_IsConvex = true;
                        newObstacle.m_UnitDir = obstacleJ1.m_UnitDir;

                        // Recorded in m_Obstacles, so the vertex list also contains every split
                        // vertex.
                        m_Obstacles.Add(newObstacle);

                        obstacleJ1.m_NextObstacle = newObstacle;
                        obstacleJ2.m_PrevObstacle = newObstacle;
                     

                        // The half that starts at J1 goes to J1's side, and the half starting at
                        // the split point goes to J2's side.
                        if (j1LeftOfI > 0.0f)
                        {
                            leftObstacles[leftCounter++] = (obstacleJ1);
                            rightObstacles[rightCounter++] = (newObstacle);
                        }
                        else
                        {
                            rightObstacles[rightCounter++] = (obstacleJ1);
                            leftObstacles[leftCounter++] = (newObstacle);
                        }
                    }
                }

                // Each node stores the splitter vertex itself. The recursive calls may cut further
                // edges and append more vertices to m_Obstacles.
                node.Segment = obstacleI1;
                node.Left = BuildObstacleTree(leftObstacles);
                node.Right = BuildObstacleTree(rightObstacles);
                return node;
            }
        }

        /// <summary>
        /// Returns the edges lying less than range from pos, as (squared distance, start vertex)
        /// pairs in ascending distance. The list is empty when no tree has been built.
        /// </summary>
        public List<KeyValuePair<float, Obstacle>> Query(Vector3 pos, float range)
        {
            List<KeyValuePair<float, Obstacle>> list = new List<KeyValuePair<float, Obstacle>>();
            if (m_Tree != null)
            {
                QueryObstacleTreeRecursive(pos, list,range*range);
            }
            return list;
        }

        /// <summary>
        /// Works like the overload above but appends into a caller-supplied list. Existing entries
        /// are kept and take part in the ordering, so the list should be empty or already sorted.
        /// </summary>
        public void Query(Vector3 pos, float range, IList<KeyValuePair<float, Obstacle>> list)
        {
            if (m_Tree != null)
            {
                QueryObstacleTreeRecursive(pos, list, range * range);
            }
        }

        /// <summary>
        /// First pushes the child on a's side of each splitter. When a lies within range of the
        /// splitter's line, it also reports the splitter and pushes the far child.
        /// </summary>
        private void QueryObstacleTreeRecursive(Vector3 a, IList<KeyValuePair<float,Obstacle>> list, float rangeSqr) 
        {
            if (m_Tree == null) 
            {
                return;
            }
            m_Stack.Push(m_Tree);
            while (m_Stack.Count > 0)
            {
                ObstacleTreeNode node = m_Stack.Pop();
                if (node == null)
                    continue;

                var obstacle1 = node.Segment;
                var obstacle2 = obstacle1.m_NextObstacle;

                float leftOf = VectorMath.leftOf(obstacle1.m_Point, obstacle2.m_Point, a);
                // Pushed first, so when the far child is also pushed below, the far child is
                // popped before this one.
                m_Stack.Push(leftOf >= 0.0f ? node.Left : node.Right);

                // leftOf squared, divided by the squared edge length, serves as the squared
                // distance from a to the splitter's infinite line. When that line is out of range,
                // the far side is skipped.
                float distSqLine = VectorMath.sqr(leftOf) / VectorMath.absSq(obstacle2.m_Point - obstacle1.m_Point);
                if (distSqLine < rangeSqr)
                {
                    // Only edges that have a on their right side (leftOf < 0) are reported. The
                    // exact segment distance is then checked in InsertKdObstacleTree.
                    if (leftOf < 0.0f)
                    {
                        
                        InsertKdObstacleTree(a, list, node.Segment, rangeSqr);
                    }
                    m_Stack.Push(leftOf >= 0.0f ? node.Right : node.Left);
                }
            }
           
        }

        /// <summary>
        /// Adds the edge when the point-to-segment distance is within range, keeping the list
        /// ascending by key with one insertion step. For example, keys [1, 4, 9] plus 5 become [1,
        /// 4, 5, 9]. An earlier entry with an equal key stays ahead of the new one.
        /// </summary>
        private void InsertKdObstacleTree(Vector3 a, IList<KeyValuePair<float, Obstacle>>  list, Obstacle obstacle, float rangeSq)
        {
            Obstacle obstacle2 = obstacle.m_NextObstacle;
            float distSq = VectorMath.distSqPointLineSegment(obstacle.m_Point, obstacle2.m_Point, a);

            if (distSq < rangeSq)
			{
                list.Add(new KeyValuePair<float, Obstacle>(distSq, obstacle));

                int i = list.Count - 1;
				while (i != 0 && distSq < list[i-1].Key)
				{
					list[i] = list[i - 1];
					--i;
				}
                list[i] = new KeyValuePair<float,Obstacle>(distSq, obstacle);
			}
		}

        /// <summary>
        /// True when no tree node rejects the segment from q1 to q2 with clearance radius. An
        /// unbuilt tree always returns true.
        /// </summary>
        public bool CheckVisibility(Vector3 q1, Vector3 q2, float radius)
        {
            return QueryVisibility(q1, q2, radius, m_Tree);
        }

        private bool QueryVisibility(Vector3 a, Vector3 b, float radius, ObstacleTreeNode node)
        {
            if (node == null) 
            {
                return true;
            }

            var obstacle1 = node.Segment;
            var obstacle2 = obstacle1.m_NextObstacle;

            float leftOf1 = VectorMath.leftOf(obstacle1.m_Point, obstacle2.m_Point, a);
            float leftOf2 = VectorMath.leftOf(obstacle1.m_Point, obstacle2.m_Point, b);

            // Turns squared leftOf values into squared distances from the endpoints to the
            // splitter's line, which are then compared against radius squared.
            float invLengthSq = 1.0f / VectorMath.absSq(obstacle2.m_Point - obstacle1.m_Point);
            
            // When both ends are on the left, the left subtree must pass. The right subtree only
            // needs checking when an end lies within radius of the splitter's line. Ends exactly
            // on the line take this branch.
            if (leftOf1 >= 0.0f && leftOf2 >= 0.0f) 
            {
                return QueryVisibility(a, b, radius, node.Left) && ((VectorMath.sqr(leftOf1) * invLengthSq >= VectorMath.sqr(radius) && VectorMath.sqr(leftOf2) * invLengthSq >= VectorMath.sqr(radius)) || QueryVisibility(a, b, radius, node.Right));
            } else if (leftOf1 <= 0.0f && leftOf2 <= 0.0f) {
                // Mirror of the branch above for two ends on the right side.
                return QueryVisibility(a, b, radius, node.Right) && ((VectorMath.sqr(leftOf1) * invLengthSq >= VectorMath.sqr(radius) && VectorMath.sqr(leftOf2) * invLengthSq >= VectorMath.sqr(radius)) || QueryVisibility(a, b, radius, node.Left));
            } else if (leftOf1 >= 0.0f && leftOf2 <= 0.0f) {
                // When a is on the left and b on the right, only the two subtrees decide the
                // result; the splitter itself is not tested here.
                return QueryVisibility(a, b, radius, node.Left) && QueryVisibility(a, b, radius, node.Right);
            } else {
                // When a is on the right and b on the left, both splitter endpoints must lie on
                // one side of line a-b, each more than radius away, and both subtrees must pass.
                float leftOf3 = VectorMath.leftOf(a, b, obstacle1.m_Point);
                float leftOf4 = VectorMath.leftOf(a, b, obstacle2.m_Point);

                float invLengthSq2 = 1.0f / VectorMath.absSq(b - a);

                return (leftOf3 * leftOf4 >= 0.0f && VectorMath.sqr(leftOf3) * invLengthSq2 > VectorMath.sqr(radius) && VectorMath.sqr(leftOf4) * invLengthSq2 > VectorMath.sqr(radius) && QueryVisibility(a, b, radius, node.Left) && QueryVisibility(a, b, radius, node.Right));
            }
        }

        /// <summary>
        /// Every ring vertex added so far, including split vertices from Build, kept in the order
        /// of AddObstacle calls and cuts.
        /// </summary>
        private List<Obstacle> m_Obstacles;
        /// <summary>
        /// Root of the partition. It is null until Build runs on a non-empty list.
        /// </summary>
        private ObstacleTreeNode m_Tree;
        private Stack<ObstacleTreeNode> m_Stack;
    }
}
