using Pathways.Elements;
using Xunit;

namespace Pathways.UI.Tests
{
    public class ElementModelTests
    {
        [Fact]
        public void LineBoundsAreTheBoxAroundItsPoints()
        {
            var line = new GraphicalLine();
            line.Graphics.Points.AddRange(new[] { new Point(10, 40), new Point(50, 20), new Point(30, 60) });

            Bounds bounds = line.Bounds;

            Assert.Equal((10.0, 20.0, 40.0, 40.0), (bounds.Left, bounds.Top, bounds.Width, bounds.Height));
        }
    }
}
