/*
 * Checks the obstacle tree against one wall segment along the z axis.
 */
using System.Collections.Generic;
using ScriptRuntime;
using Xunit;

namespace MitaTec.Tests
{
    public class UtilTests
    {
        [Fact]
        public void ObstacleTreeSeesPastAWallOnlyAroundIt()
        {
            var tree = new KdObstacleTree();
            tree.AddObstacle(new List<Vector3> { new Vector3(0, 0, -5), new Vector3(0, 0, 5) });
            tree.Build();
            // The wall spans z -5 to 5 at x 0, so the line at z 0 crosses it and the one at z 10
            // passes its end.
            Assert.False(tree.CheckVisibility(new Vector3(-3, 0, 0), new Vector3(3, 0, 0), 0.5f));
            Assert.True(tree.CheckVisibility(new Vector3(-3, 0, 10), new Vector3(3, 0, 10), 0.5f));
            // The point at x 1 lies 1 from the wall, inside radius 2; x 4 lies 4 away.
            Assert.Single(tree.Query(new Vector3(1, 0, 0), 2f));
            Assert.Empty(tree.Query(new Vector3(4, 0, 0), 2f));
        }
    }
}
