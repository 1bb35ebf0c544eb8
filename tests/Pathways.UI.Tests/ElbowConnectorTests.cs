using System.Linq;
using Pathways.Elements;
using Pathways.UI.Builders;
using Xunit;

namespace Pathways.UI.Tests
{
    public class ElbowConnectorTests
    {
        private static Point At(double x, double y, double? relX = null, double? relY = null)
        {
            return new Point(x, y)
            {
                RelX = relX ?? 0,
                RelY = relY ?? 0,
                RelXSpecified = relX.HasValue,
                RelYSpecified = relY.HasValue
            };
        }

        private static Segment[] Route(params Point[] points)
        {
            return ElbowConnector.GetSegments(points).ToArray();
        }

        [Fact]
        public void RoutesFromFirstToLastPointInOrthogonalConnectedRuns()
        {
            Segment[] segments = Route(At(0, 0), At(40, 10), At(100, 50));

            Assert.Equal((0.0, 0.0), (segments[0].Start.X, segments[0].Start.Y));
            Assert.Equal((100.0, 50.0), (segments[^1].End.X, segments[^1].End.Y));
            for (int i = 0; i < segments.Length; i++)
            {
                Segment run = segments[i];
                Assert.True(run.Start.X == run.End.X || run.Start.Y == run.End.Y, $"run {i} is diagonal");
                if (i > 0)
                {
                    Assert.Equal((segments[i - 1].End.X, segments[i - 1].End.Y), (run.Start.X, run.Start.Y));
                }
            }
        }

        [Fact]
        public void SidesComeFromRelativePositionOnlyWhenBothAreGiven()
        {
            // East to west, level: one waypoint, three runs, leaving towards the end.
            Segment[] anchored = Route(At(0, 0, 1, 0), At(100, 0, -1, 0));
            Assert.Equal(3, anchored.Length);
            Assert.True(anchored[0].End.X > 0);

            // Without both values the start leaves west and the end enters east: five runs.
            Segment[] halfAnchored = Route(new Point(0, 0) { RelX = 1, RelXSpecified = true }, At(100, 0));
            Assert.Equal(5, halfAnchored.Length);
            Assert.True(halfAnchored[0].End.X < 0);
            Assert.True(halfAnchored[^2].Start.X > 100);

            // A tie between RelX and RelY picks north or south.
            Segment[] tie = Route(At(0, 0, 1, 1), At(100, 100, -1, -1));
            Assert.Equal(0, tie[0].End.X);
            Assert.True(tie[0].End.Y > 0);
        }

        [Fact]
        public void StartNotLeftOfEndSwapsTheRolesInTheTable()
        {
            Assert.Equal(5, Route(At(0, 0), At(100, 0)).Length);
            Assert.Equal(3, Route(At(100, 0), At(0, 0)).Length);
            // Equal X counts as not left.
            Assert.Equal(3, Route(At(0, 0), At(0, 50)).Length);
        }

        [Fact]
        public void RouteLengthFollowsTheRelativeHeight()
        {
            // North to south: three waypoints when the end is below or level, one when it is above.
            Assert.Equal(5, Route(At(0, 0, 0, -1), At(100, 100, 0, 1)).Length);
            Assert.Equal(5, Route(At(0, 0, 0, -1), At(100, 0, 0, 1)).Length);
            Assert.Equal(3, Route(At(0, 100, 0, -1), At(100, 0, 0, 1)).Length);
        }

        [Fact]
        public void StoredInnerPointsAreUsedOnlyWhenTheirCountFitsTheRoute()
        {
            Segment[] stored = Route(At(100, 0), At(50, 30), At(0, 40));
            Assert.Equal(3, stored.Length);
            Assert.Equal(50, stored[0].End.X);

            Segment[] generated = Route(At(100, 0), At(50, 30), At(60, 30), At(0, 40));
            Assert.Equal(3, generated.Length);
            // Generated: a step of 20 off the west side of the start.
            Assert.Equal(80, generated[0].End.X);
        }

        [Fact]
        public void TwoRunRouteTurnsOnce()
        {
            // East side to a north side below it.
            Segment[] segments = Route(At(0, 0, 1, 0), At(100, 100, 0, -1));

            Assert.Equal(2, segments.Length);
            Assert.Equal((100.0, 0.0), (segments[0].End.X, segments[0].End.Y));
            Assert.Equal((100.0, 100.0), (segments[1].End.X, segments[1].End.Y));
        }
    }
}
