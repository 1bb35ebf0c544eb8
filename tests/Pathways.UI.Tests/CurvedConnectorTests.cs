using System.Linq;
using Pathways.Elements;
using Pathways.UI.Builders;
using Xunit;

namespace Pathways.UI.Tests
{
    public class CurvedConnectorTests
    {
        [Fact]
        public void CurvesRunThroughTheMidpointsOfTheElbowRoute()
        {
            Segment[] elbow = ElbowConnector.GetSegments(new[] { new Point(0, 0), new Point(100, 50) }).ToArray();

            CurvedSegment[] curves = CurvedConnector.CalculateCurvedSegments(elbow).ToArray();

            Assert.Equal(elbow.Length - 1, curves.Length);
            Assert.Same(elbow[0].Start, curves[0].Start);
            Assert.Same(elbow[^1].End, curves[^1].End);
            for (int i = 1; i < elbow.Length - 1; i++)
            {
                Assert.Same(elbow[i].Center, curves[i - 1].End);
                Assert.Same(elbow[i].Start, curves[i - 1].C2);
                Assert.Same(curves[i - 1].End, curves[i].Start);
            }
        }
    }
}
