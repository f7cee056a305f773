/*
 * A search node wrapping a TriangleNode with parent and next links and g/h costs, plus a comparer
 * over g.
 */
using System.Collections;
using System.Collections.Generic;

namespace DashFireSpatial
{
	class TriangleNodeAccessDistComparer : IComparer<TriangleNodeAccessDist>
	{
		public int Compare(TriangleNodeAccessDist x, TriangleNodeAccessDist y)
		{
			// Larger g sorts first, so the ordering is descending.
			if (x.g > y.g)
			{
				return -1;
			}
			else if (x.g == y.g)
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}
	}

	class TriangleNodeAccessDist
	{
		public TriangleNodeAccessDist(TriangleNode node)
		{
			this.node = node;

			parent = null;

			g = 0;
			h = 0;
		}

		public TriangleNode   node;
		
		public TriangleNodeAccessDist parent;

		public float  g;
		public float  h;

		public TriangleNodeAccessDist next;

		public int    codeIn = 3;

		public int    code;
	}
}
